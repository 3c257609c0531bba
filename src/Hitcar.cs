using UnityEngine;
using UnityEngine.UI;

public class Hitcar : MonoBehaviour {
	
	
	
	public bool divec;
	
	public Animator DiveAnim;
	
	public GameObject Player ;
	
	// Use this for initialization
	void  Start () {
		DiveAnim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		DiveAnim = GetComponent<Animator>();
		
		
	}
	
	
	/// <summary>
	/// Any collider entering sets divec on and leaving clears it, and the Animator is fetched again
	/// every frame.
	/// </summary>
	void OnTriggerEnter(Collider other){
		DiveAnim.SetBool("divec",true);
		
	}
	
	
	void OnTriggerExit(Collider other){
		
		DiveAnim.SetBool("divec",false);
		
	}
	
}
