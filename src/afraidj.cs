using UnityEngine;
using UnityEngine.UI;

public class afraidj : MonoBehaviour {
	
	
	
	public bool afraid;
	
	private Animator afraidjump;
	
	private GameObject Player;
	
	// Use this for initialization
	void  Start () {
		
		afraidjump = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		afraidjump = GetComponent<Animator>();
		
	}
	
	/// <summary>
	/// Any collider entering sets afraid to true and leaving sets it to false, whatever the object
	/// is.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		afraidjump.SetBool("afraid",true);
		
	}
	
	void OnTriggerExit(Collider other){
		
		afraidjump.SetBool("afraid",false);
		
	}
	
}
