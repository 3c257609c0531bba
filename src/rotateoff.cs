/*
 * When an object tagged Player enters this trigger, turns on the getrotation component on three
 * assigned objects. Nothing here turns them off again.
 */
using UnityEngine;

public class rotateoff : MonoBehaviour
{
	public GameObject lookatt;
    public GameObject passengerlookat;
    public GameObject coallookat;
    void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
            lookatt.GetComponent<getrotation>().enabled = true; 
            passengerlookat.GetComponent<getrotation>().enabled = true;
            coallookat.GetComponent<getrotation>().enabled = true;
        }
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	       
	}
}
