using UnityEngine;

public class getrotation : MonoBehaviour {
	public GameObject arrowrotate;
	public GameObject trainrotate;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the train's rotation to the arrow each frame.
		arrowrotate.transform.rotation = trainrotate.transform.rotation;

	
}
}
