using UnityEngine;

public class ObjectRotator : MonoBehaviour
{
	// While true, FPSInputController stops the aim drag. Nothing in this part of the game sets it.
	public static bool windrotation;
}
