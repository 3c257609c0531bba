using UnityEngine;

public class start_position : MonoBehaviour {

    public GameObject[] position_start;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
