/*
 * Pauses and resumes gameplay from UI buttons. onpause stops the distance score, swaps the pause
 * button for the panel, deactivates trainmainaudi and sets timeScale to 0. unpause reverses each
 * step and also activates resumesound, which Start hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class pause : MonoBehaviour {

	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject trainmainaudi;
	public GameObject resumesound;
	public GameObject traindist;

	public void onpause()
	{
		traindist.GetComponent<tdist>().enabled = false;
		pausepanel.SetActive (true);
		pausebutton.SetActive (false);
		trainmainaudi.SetActive (false);
		Time.timeScale = 0;

	}

	public void unpause()
	{
		traindist.GetComponent<tdist>().enabled = true;
		resumesound.SetActive (true);
		pausepanel.SetActive (false);
		pausebutton.SetActive (true);
		trainmainaudi.SetActive (true);
		Time.timeScale = 1;

	}
	// Use this for initialization
	void Start () {
		resumesound.SetActive (false);
		pausepanel.SetActive (false);
		pausebutton.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
