using UnityEngine;

public class enable_pppp : MonoBehaviour {

	// Use this for initialization
	public GameObject[] persons;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider entering shows every person, but charprefab stays off until enable runs four
	/// seconds later.
	/// </summary>
	void OnTriggerEnter(Collider other){
		foreach (GameObject pe in persons) {
			pe.SetActive(true);
			pe.GetComponent<charprefab>().enabled = false;
			Invoke("enable",4);
		}
		
	}

	void enable(){
		foreach (GameObject pe in persons) {
			pe.GetComponent<charprefab>().enabled = true;
		}
		
	}
}
