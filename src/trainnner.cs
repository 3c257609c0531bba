/*
 * oncam toggles clickcam, and Update applies it every frame: true activates incam and disables the
 * camback camera, and false does the reverse.
 */
using UnityEngine;

public class trainnner : MonoBehaviour {

	public GameObject trainview;
	public GameObject incam;
	public GameObject backcam;
	public Camera camback;
	public Camera camfront;
	public bool clickcam;
	// Use this for initialization
	void Start () {
	
		clickcam = false;
	}

	public void oncam()
	{
		clickcam = !clickcam;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (clickcam)
		{
			incam.SetActive (true);
			camback.enabled = false;

		}
		    else{

			incam.SetActive (false);
			camback.enabled = true;
		}
	}
}
