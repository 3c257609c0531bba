/*
 * Each frame it looks up an object tagged Respawn. When an object named Respawn enters the
 * trigger, it hides that object, searches once more and hides the result too, then hides
 * personleft.
 */
using UnityEngine;

public class departpasseng : MonoBehaviour {
	public GameObject passengerprefab,personleft;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		passengerprefab = GameObject.FindGameObjectWithTag ("Respawn");
		Debug.Log ("found it ");
	}
	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "Respawn") {
			passengerprefab.SetActive (false);
			if (passengerprefab = GameObject.FindGameObjectWithTag ("Respawn")) {
				passengerprefab.SetActive (false);
			}
			personleft.SetActive (false);
			Debug.Log ("gone man");
		}
	}
}
