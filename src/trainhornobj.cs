/*
 * Plays clip abc once through trainhornaudi when onhorn is called, layered over anything that
 * source is already playing.
 */
using UnityEngine;

public class trainhornobj : MonoBehaviour {

	public AudioClip abc;
	public AudioSource trainhornaudi;
	void start(){
		trainhornaudi.enabled = false;
		trainhornaudi = GetComponent<AudioSource> ();
	}

	public void onhorn(){
		trainhornaudi.PlayOneShot (abc);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
