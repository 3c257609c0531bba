/*
 * On the first trigger entry, records level progress and adds a level-dependent coin reward to the
 * saved total. It then shows the completion panel after a level-dependent delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class snow_complete : MonoBehaviour
{

	public int obj;
	public GameObject compl_panal;
	/// <summary>
	/// Set on first entry, so later entries do nothing for the lifetime of this instance.
	/// </summary>
	bool reached;






	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// There is no tag check: the first collider to enter pays the coins and schedules the panel.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (reached) return;
		reached = true;
		// Keeps the highest value: a missing key reads as 0, so any positive obj is stored.
		if (PlayerPrefs.GetInt ("unlock_snow") < obj) {
			PlayerPrefs.SetInt ("unlock_snow", obj);
		}
		// For example, level 3 adds 220 coins at once and opens the panel 14 seconds later. Any
		// level above 8 or below 0 gives 450 coins and 14 seconds.
		if (PlayerPrefs.GetInt ("level") == 0) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 120));  
			Invoke ("comp", 9);
	
		} else if (PlayerPrefs.GetInt ("level") == 1) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 170));   
			Invoke ("comp", 12);
		} else if (PlayerPrefs.GetInt ("level") == 2) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 190));  
			Invoke ("comp", 9);
		} else if (PlayerPrefs.GetInt ("level") == 3) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 220));
			Invoke ("comp", 14);
		} else if (PlayerPrefs.GetInt ("level") == 4) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 250));
			Invoke ("comp", 9);
		} else if (PlayerPrefs.GetInt ("level") == 5) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 300));
			Invoke ("comp", 8);
		} else if (PlayerPrefs.GetInt ("level") == 6) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 400));
			Invoke ("comp", 13);
		} else if (PlayerPrefs.GetInt ("level") == 7) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 420)); 
			Invoke ("comp", 5);
		} else if (PlayerPrefs.GetInt ("level") == 8) {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 430));
			Invoke ("comp", 16);
		} else {
			PlayerPrefs.SetInt ("totalcoins", (PlayerPrefs.GetInt ("totalcoins") + 450));
			Invoke ("comp", 14);
		}





	}

	/// <summary>
	/// Runs through Invoke, whose delay uses scaled time, so a timeScale of 0 holds the panel back.
	/// </summary>
	private void comp ()
	{
		compl_panal.SetActive (true);
	}
}
