/*
 * Handles the in-game pause menu and navigation buttons. Pausing slows Time.timeScale to 0.001 and
 * shows pause_panel. Every other button sets timeScale back to 1, because the value is global and
 * would otherwise carry into the next scene. The three static flags are set around a load of scene
 * 0, and being static they keep their values through that load.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvas_script : MonoBehaviour {
	
	public  GameObject pause_panel;
	
	
	// vehicle selection//
	
	
	public static bool level_select_normal;
	
	public static bool level_select_snow;
	
	public static bool setting_panel;
	
	void  Start () {
		
		
		// This is reset on each Start, so it is false in any scene holding this script until
		// setting_button sets it.
		setting_panel = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
	
	
	void OnTriggerEnter(Collider other){
		
		
	}
	
	
	public void pause_button() {
		
		// This is near zero rather than zero, so scaled motion almost halts while the time scale
		// stays positive.
		Time.timeScale = 0.001f;
		pause_panel.SetActive(true);
		
	}
	
	
	
	
	
	
	public void setting_button(){
		
		setting_panel=true;
		
		Application.LoadLevel(0);
		Time.timeScale=1.0f;
		
	}
	
	
	
	public void resume() {
		
		
		
		Time.timeScale = 1.0f;
		pause_panel.SetActive(false);
		
	}
	
	
	public void repeat(){
		
		
		Time.timeScale=1.0f;
		pause_panel.SetActive(false);
		
		
		Application.LoadLevel(Application.loadedLevel);
		
		
	}
	
	public void main_menu(){
		
		Time.timeScale=1.0f;
		
		Application.LoadLevel(0);
		
	}
	
	
	public void more(){
		
		Time.timeScale=1.0f;
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		
	}
	
	public void like(){
		
		Time.timeScale=1.0f;
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		
	}
	
	public  void next_snow() {
		
		
		Time.timeScale=1.0f;
		
		Application.LoadLevel(0);
		
		level_select_snow = true;
	}
	
	public  void next_normal() {
		
		
		Time.timeScale=1.0f;
		
		Application.LoadLevel(0);
		
		level_select_normal = true;
		
	}
	
	
	public void continous(){
		
		
	}
}
