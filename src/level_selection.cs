using UnityEngine;

public class level_selection : MonoBehaviour {

	public GameObject[] all_levels;
	private int current_index;

	// Use this for initialization
	void Start () {
	
		// "level" must be a valid index into all_levels and reads 0 if never saved. Every level is
		// hidden before one is shown.
		current_index = PlayerPrefs.GetInt ("level");
		foreach (GameObject go in all_levels) {
			go.SetActive(false);
		}

		current_level ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	void current_level(){
		all_levels [current_index].SetActive (true);
	}
}
