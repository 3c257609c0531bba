using UnityEngine;

public class lvl_selecetion : MonoBehaviour
{
	public GameObject[] all_levels;
	private int current_index;
	
	// Use this for initialization
	void Start ()
	{
		// "level" must be a valid index into all_levels and reads 0 if never saved. All entries
		// are hidden first, so only the chosen level stays active.
		current_index = PlayerPrefs.GetInt ("level");
		foreach (GameObject go in all_levels) {
			go.SetActive (false);
		}
		
		current_level ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void current_level ()
	{
		all_levels [current_index].SetActive (true);
	}
}
