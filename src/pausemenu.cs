using UnityEngine;
using UnityEngine.UI;

public class pausemenu : MonoBehaviour {

	public GameObject pausedUI;
	private bool paused;

	void start(){

		pausedUI.SetActive (false);
		
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.P)) {
			paused = !paused;
		}
		// Applied every frame, so this overrides Time.timeScale set by other scripts.
		if (paused) {
			pausedUI.SetActive (true);
			Time.timeScale = 0;
		}
		if (!paused) {
			pausedUI.SetActive (false);
			Time.timeScale = 1;
		}
	}
}
