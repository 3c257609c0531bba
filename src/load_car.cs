using UnityEngine;

//spawns an instance of the selected vehicle
public class load_car : MonoBehaviour
{
	public GameObject[] buses;
	private GameObject bus;
	public GameObject level_manager;
	private int current_index;
	
	// Use this for initialization
	void Start ()
	{
		current_index = PlayerPrefs.GetInt ("Vehicle_NO");
		// "Vehicle_NO" must index buses and reads 0 if unset. The clone keeps the prefab's own
		// position.
		bus = Instantiate (buses [current_index]);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
