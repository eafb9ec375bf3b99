using UnityEngine;

/// <summary>
/// Sets up the mission in a game scene: the eight levels live in the scene, and PlayerPrefs
/// "LevelSelected" picks the one whose targets are live. It fills the hint panel and fails the
/// mission when the time runs out with targets left.
/// </summary>
public class LevelController : MonoBehaviour {
	public GameObject[] levels;	// one per level, holding its targets (tag "Enemy")
	public Camera cam;
	public float timeLimit = 60;	// seconds of play
	private float timeLeft;

	void Awake()
	{
		int selected = PlayerPrefs.GetInt ("LevelSelected");
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i].SetActive (i == selected - 1);
		}
		GameObject[] targets = GameObject.FindGameObjectsWithTag ("Enemy");
		float nearest = Mathf.Infinity;
		foreach (GameObject target in targets)
		{
			nearest = Mathf.Min (nearest, Vector3.Distance (cam.transform.position, target.transform.position));
		}
		FPSInputController.totalenemy = targets.Length;
		timeLeft = timeLimit;
		GUI_Controller.hint1 = "Targets : " + targets.Length;
		GUI_Controller.hint2 = "Time : " + timeLimit + " s";
		GUI_Controller.hintDistance = "Distance : " + Mathf.RoundToInt (nearest) + " m";
	}

	void Update()
	{
		// The clock runs only while playing.
		if (GUI_Controller.gameover)
			return;
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0 && FPSInputController.killedenemy < FPSInputController.totalenemy)
		{
			GUI_Controller.missionfailed = true;
		}
	}
}
