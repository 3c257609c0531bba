/*
 * Sets the "taxicom" animator flag on any trigger entry, using the Animator fetched in each
 * Update.
 */
using UnityEngine;

public class waveandmovetowards : MonoBehaviour {
	public Animator idle;
	private GameObject Player ;
	
	public bool taxicom;
	
	void Update () {
		idle = GetComponent<Animator>();
		
		
		
	}
	void OnTriggerEnter(Collider other){
		idle.SetBool("taxicom",true);
		
	}
	
}
