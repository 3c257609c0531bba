/*
 * Lets the player cycle through the vehicle objects, with one shown at a time. The chosen index is
 * stored in PlayerPrefs under "Vehicle_NO" before scene 0 is loaded. Current_Index wraps in both
 * directions.
 */
using UnityEngine;
using UnityEngine.UI;

public class car_selection : MonoBehaviour {
	
	
	
	public  GameObject[] Vehicles;
	
	
	
	private int Current_Index;
	
	// Use this for initialization
	
	void  Start () {
		
		
		Start_Sequence();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	void  Start_Sequence () {
		
		
		Time.timeScale =1.0f;
		
		
		Current_Index =0;
		
		// Vehicles needs at least one entry, or this indexing throws.
		Vehicles[Current_Index].SetActive(true);
	}
	
	
	
	public void Next_Vehicle () {
		
		
		
		Vehicles[Current_Index].SetActive(false);
		
		
		Current_Index++;
		
		// The index wraps past the end: with three vehicles, index 2 steps to 3 and then resets to
		// 0.
		if (Current_Index==Vehicles.Length) {
			
			Current_Index =0;
			
			
		}
		
		
		Vehicles[Current_Index].SetActive(true);
		
	}
	
	
	
	public void Previous_Vehicle () {
		
		
		Vehicles[Current_Index].SetActive(false);
		
		
		Current_Index--;
		
		
		// The index wraps below zero: from index 0 with three vehicles it becomes 2.
		if (Current_Index==-1) {
			
			Current_Index = Vehicles.Length-1;
			
			
		}
		
		
		
		
		Vehicles[Current_Index].SetActive(true);
		
		
	}
	
	
	
	
	
	
	
	
	
	public void Select_Vehicle () {
		
		
		
		PlayerPrefs.SetInt ("Vehicle_NO", Current_Index );
		
		
		
		
		Application.LoadLevel(0);
		
		
	}
	
	public void back_menu() {
		
		
		Application.LoadLevel(0);
		
		
		
	}
	
	
	
}
