using UnityEngine;

public class anioncollision : MonoBehaviour {

	public Animation train;
	// Use this for initialization
	void Start () {
		train = this.GetComponent<Animation>();
	}

	/// <summary>
	/// Any collision restarts the clip. The name must match a clip on this Animation.
	/// </summary>
	void OnCollisionEnter(Collision other){
		print ("object collided ");
		train.Play("train object animation");
	}
	
	// Update is called once per frame
	void Update () {

	}
}
