/*
 * Shows the speedlimits object for five seconds each time a "Player"-tagged collider enters, then
 * hides it from a coroutine.
 */
using UnityEngine;
using System.Collections;

public class speedlimit : MonoBehaviour {
	
	public GameObject speedlimits;
	
	// Use this for initialization
	void  Start () {
		
		speedlimits.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	public void OnTriggerEnter(Collider col){
		
		if (col.gameObject.tag == "Player") {
			
			
			speedlimits.SetActive(true);
			
			StartCoroutine(speeds());
		}
		
	}
	
	IEnumerator speeds()
	{
		// The wait runs on scaled time, so while the time scale is zero the object stays shown.
		yield return new WaitForSeconds(5);
		speedlimits.SetActive(false);
	}
}
