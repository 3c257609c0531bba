/*
 * Opens and closes the settings panel, freezing time while it is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class settings : MonoBehaviour {

	public GameObject settingsbutton;
	public GameObject settingspanell;


	public void onpause()
	{
		settingspanell.SetActive (true);
		settingsbutton.SetActive (false);

		Time.timeScale = 0;

	}

	public void unpause()
	{
		settingspanell.SetActive (false);
		settingsbutton.SetActive (true);

		Time.timeScale = 1;

	}
	// Use this for initialization
	void Start () {
		// timeScale survives scene loads, so it is reset here in case a pause was left on.
		Time.timeScale = 1;
		settingspanell.SetActive (false);
		settingsbutton.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
