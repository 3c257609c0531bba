/*
 * Counts down a per-level time limit and shows the fail panel when it runs out. Start picks the
 * limit from the "level" preference: 80 for levels 0 and 1, 90 for 2, 100 for 3, 110 for 4 and 5,
 * 130 for 6 to 8, and 140 for any other value.
 */
using UnityEngine;
using UnityEngine.UI;

public class snow_timer : MonoBehaviour {
	
	private float time_remaining ;
	
	public GameObject fail_panel;
	
	public Text timer;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("level")== 0) {
			
			time_remaining = 80;
			
		}
		
		else if (PlayerPrefs.GetInt("level")== 1) {
			
			time_remaining = 80;
			
		}
		
		
		else if (PlayerPrefs.GetInt("level")== 2) {
			time_remaining =90;
			
		}
		
		else if (PlayerPrefs.GetInt("level")== 3) {
			time_remaining = 100;
			
		}
		
		else if(PlayerPrefs.GetInt("level")== 4) {
			time_remaining =110 ;
			
		}
		
		else if(PlayerPrefs.GetInt("level")== 5) {
			time_remaining =110 ;
			
		}
		
		else if(PlayerPrefs.GetInt("level")== 6) {
			time_remaining =130 ;
			
		}
		
		else if(PlayerPrefs.GetInt("level")== 7) {
			time_remaining =130 ;
			
		}
		
		else if(PlayerPrefs.GetInt("level")== 8) {
			time_remaining =130 ;
			
		}
		
		
		else   {
			
			time_remaining =140 ;
			
		}
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		
		time_remaining -= Time.deltaTime;
		
		// Once below zero, the text stops updating and the panel is set active again every frame.
		if(time_remaining < 0) {
			
			fail_panel.SetActive(true);
			
			
		} else {
			
			// The cast truncates, so 12.9 seconds left shows as 12.
			timer.text = ((int)time_remaining).ToString();
			
			
			
		}
	}
}
