using UnityEngine;
using UnityEngine.UI;

public class pausemenu : MonoBehaviour {

	public GameObject pausedUI;
	private bool paused;

	void Start(){

		pausedUI.SetActive (false);
		
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.P)) {
			paused = !paused;
			// Set on the key alone, so a pause by another script holds.
			Time.timeScale = paused ? 0 : 1;
		}
		if (paused) {
			pausedUI.SetActive (true);
		}
		if (!paused) {
			pausedUI.SetActive (false);
		}
	}
}
