/*
 * Spawns the saved vehicle choice at the start marker of the saved level, reading both values from
 * PlayerPrefs.
 */
using UnityEngine;

public class level_select : MonoBehaviour {

	public GameObject level_manager;
	public GameObject[] cars;
	private GameObject selected_car;
	private int car_index;
	private int current_index;

	// Use this for initialization
	void Start () {
		current_index = PlayerPrefs.GetInt ("level");

		car_index = PlayerPrefs.GetInt ("Vehicle_NO");
		selected_car = Instantiate (cars[car_index]);
		// Both indices must be in range for their arrays. An unset key reads as 0, which selects
		// the first car and the first start marker.
		selected_car.transform.position = level_manager.GetComponent<start_position>().position_start[current_index].transform.position;
		selected_car.transform.rotation = level_manager.GetComponent<start_position>().position_start[current_index].transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
