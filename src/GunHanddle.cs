using UnityEngine;

/// <summary>
/// Manages the player's guns: the current one is guns[PlayerPrefs "Gun" - 1], in the order of
/// FPSInputController.gun, and the controls are handed on to it.
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public Gun[] guns;

	void Awake()
	{
		// A missing key reads as 0, so the first gun is chosen on first run, before
		// FPSInputController indexes its guns with it.
		if (PlayerPrefs.GetInt ("Gun") == 0)
		{
			PlayerPrefs.SetInt ("Gun", 1);
		}
		for (int i = 0; i < guns.Length; i++)
		{
			guns[i].gameObject.SetActive (i == PlayerPrefs.GetInt ("Gun") - 1);
		}
	}

	Gun current
	{
		get { return guns[PlayerPrefs.GetInt ("Gun") - 1]; }
	}

	public void Shoot()
	{
		current.Shoot ();
	}

	public void Zoom()
	{
		current.Zoom ();
	}

	public void ZoomAdjust(int delta)
	{
		current.ZoomAdjust (delta);
	}
}
