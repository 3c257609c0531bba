using UnityEngine;

public class passengeronof : MonoBehaviour
{
    public GameObject scrpt;
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        // This is set every frame, so charctermove is switched back on within a frame if disabled.
        scrpt.GetComponent<charctermove>().enabled = true;
	}
}
