/*
 * Runs a level menu with normal and snow modes. Start reopens whichever panel the canvas_script
 * flags ask for, clearing each flag after use, then shows a lock over each level that is not yet
 * unlocked. Level buttons save the chosen number under level and load scene 1 or 2. Every button
 * handler sets click_script.onsound, and the rest swap panels, load scene 3 or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mian_menu : MonoBehaviour {
	public GameObject main_menu,snow_mode,normal_mode,settingg,quit;
	public GameObject[] locks,locks_snow;
	// Use this for initialization
	void Start () {

		if (canvas_script.level_select_normal) {
			normal_mode.SetActive (true);
			// Clearing the flag makes the request one-shot, so the panel is not forced open again
			// on a later load of this scene.
			canvas_script.level_select_normal = false;
		}
		if (canvas_script.level_select_snow) {
			snow_mode.SetActive (true);
			canvas_script.level_select_snow = false;
		}
		if (canvas_script.setting_panel) {
			settingg.SetActive (true);
			canvas_script.setting_panel = false;
		}

		unlock ();
		unlock_snow ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void normal_button(int obj)
	{
		// The level is saved before the load call, so it is already stored when scene 1 starts.
		PlayerPrefs.SetInt ("level", obj);
		click_script.onsound = true;
		Time.timeScale = 1;

		SceneManager.LoadScene (1);
	}

	/// <summary>
	/// Like normal_button, it restores timeScale before scene 2 loads.
	/// </summary>
	public void snow_buttons(int obj)
	{
		click_script.onsound = true;
		Time.timeScale = 1;
		SceneManager.LoadScene (2);
		PlayerPrefs.SetInt ("level", obj);
	}


	public void snow()
	{
		click_script.onsound = true;
		main_menu.SetActive (false);
		snow_mode.SetActive (true);
	}
	public void normal()
	{
		click_script.onsound = true;
		main_menu.SetActive (false);
		normal_mode.SetActive (true);
	}
	public void play()
	{
		SceneManager.LoadScene (3);
		click_script.onsound = true;
	}
	public void quit_panel()
	{
		quit.SetActive (true);
		click_script.onsound = true;
	}
	public void like()
	{
		click_script.onsound = true;
	}
	public void more()
	{
		click_script.onsound = true;
	}
	public void setting()
	{
		click_script.onsound = true;
		settingg.SetActive (true);
		main_menu.SetActive (false);
	}
	public void quitt()
	{
		click_script.onsound = true;
		Application.Quit ();
	}
	public void back()
	{
		click_script.onsound = true;
		main_menu.SetActive (true);
		quit.SetActive (false);
	}
	public void snow_m()
	{
		click_script.onsound = true;
		snow_mode.SetActive (false);
		main_menu.SetActive (true);
	}
	public void normal_m()
	{
		click_script.onsound = true;
		normal_mode.SetActive (false);
		main_menu.SetActive (true);
	}

	void unlock()
	{
		// An unlock count of n hides the first n locks. With unlock = 3 and five locks, locks 0 to
		// 2 are hidden and 3 to 4 are shown; a missing key reads as 0 and shows all locks.
		for (int i = 0; i < locks.Length; i++) {

			if (PlayerPrefs.GetInt ("unlock") > i ) {
				print ("not working");
				locks [i].SetActive (false);
			} else {
				locks [i].SetActive (true);
			}
		}
	}
	void unlock_snow()
	{
		for (int i = 0; i < locks_snow.Length; i++) {

			// Uses the same rule for snow levels, with the separate unlock_snow count.
			if (PlayerPrefs.GetInt ("unlock_snow") > i ) {
				print ("not working");
				locks_snow [i].SetActive (false);
			} else {
				locks_snow [i].SetActive (true);
			}
		}
	}
}
