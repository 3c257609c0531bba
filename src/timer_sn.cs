/*
 * Counts down a time limit chosen by level and shows the whole seconds left in a text field. It
 * turns on the fail panel once time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer_sn : MonoBehaviour
{

	float time_remaining;
	public GameObject fail_panel;
	public Text timer;



	// Use this for initialization
	void Start ()
	{
		// Levels 0 and 1 get 130 seconds. The limit climbs to 230 at level 7, which is also the
		// value for any other level.
		if (PlayerPrefs.GetInt ("level") == 0) {
			time_remaining = 130;
		} else if (PlayerPrefs.GetInt ("level") == 1) {
			time_remaining = 130;
		} else if (PlayerPrefs.GetInt ("level") == 2) {
			time_remaining = 165;
		} else if (PlayerPrefs.GetInt ("level") == 3) {
			time_remaining = 190;
		} else if (PlayerPrefs.GetInt ("level") == 4) {
			time_remaining = 190;
		} else if (PlayerPrefs.GetInt ("level") == 5) {
			time_remaining = 200;
		} else if (PlayerPrefs.GetInt ("level") == 6) {
			time_remaining = 220;
		} else if (PlayerPrefs.GetInt ("level") == 7) {
			time_remaining = 230; 
		} else if (PlayerPrefs.GetInt ("level") == 8) {
			time_remaining = 230;
		} else {
			time_remaining = 230;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
        time_remaining -= Time.deltaTime;
        // Once below 0 the text keeps its last value, 0, because the cast truncates (0.7 shows 0).
        // The panel is re-activated every frame.
        if (time_remaining < 0)
        {
            fail_panel.SetActive(true);
        }    
        else
        {
            timer.text = ((int)time_remaining).ToString();
        }
    }
}
