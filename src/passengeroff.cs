using UnityEngine;

public class passengeroff : MonoBehaviour {
	
	public GameObject passengers;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	/// <summary>
	/// Hides the whole passengers object when anything tagged Passenger enters.
	/// </summary>
	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag=="Passenger"){
			
			passengers.SetActive(false);
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
