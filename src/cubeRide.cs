/*
 * On any trigger entry, sets the "move" animator flag, moves character one frame's step toward the
 * taxi at 3 units per second and turns this object to face target. Update repeats that step each
 * frame while move is true and character is set.
 */
using UnityEngine;

public class cubeRide : MonoBehaviour {
	
	public GameObject taxi;
	public GameObject character;
	public GameObject cube;
	public Transform target;
	public Animator taxiComesWalk;
	public bool move;
	
	// Use this for initialization
	void Start () {
		move = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(move == true && character != null)
		{
			
			character.transform.position = Vector3.MoveTowards (character.transform.position, taxi.transform.position, 3 * Time.deltaTime);
			transform.LookAt(target);
		}
		
	}
	
	
	void OnTriggerEnter(Collider col){
		
		
		taxiComesWalk.SetBool("move",true);
		character.transform.position = Vector3.MoveTowards (character.transform.position, taxi.transform.position, 3 * Time.deltaTime);
		transform.LookAt(target);
		
	}
	
}
