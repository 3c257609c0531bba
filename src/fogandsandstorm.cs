/*
 * Switches weather effects by the tag of the collider entered. stormsmog starts smog and sandstorm
 * and ends the blizzard; stromend ends smog and sandstorm; rain starts rain and ends the
 * sandstorm; blizard starts the blizzard.
 */
using UnityEngine;

public class fogandsandstorm : MonoBehaviour {

	public GameObject smog;
	public GameObject sandstorm,rain,blizard;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "stormsmog") {
			smog.SetActive (true);
			sandstorm.SetActive (true);
		}
		if (other.gameObject.tag == "stromend") {
			smog.SetActive (false);
			sandstorm.SetActive (false);

		}
		if (other.gameObject.tag == "rain") {
			rain.SetActive (true);

		}
		if (other.gameObject.tag == "blizard") {
			blizard.SetActive (true);

		}
		if (other.gameObject.tag == "stormsmog") {
			blizard.SetActive (false);


		}
		if (other.gameObject.tag == "rain") {
			sandstorm.SetActive (false);


		}
	}
}
