/*
 * Switches between a main view and a left view by toggling three paired objects: a camera, a coal
 * object and a passenger object. Oncamclick flips clickcam, and Update reapplies the matching set
 * every frame, so any change made to these objects elsewhere is overwritten on the next frame.
 */
using UnityEngine;

public class camscript : MonoBehaviour {

	public GameObject maincam;
	public GameObject lfullcam;
	public GameObject coalmain;
	public GameObject coalleft;
	public GameObject passengermain;
	public GameObject passengerleft;
	public bool clickcam;

	// Use this for initialization
	void Start () {

		maincam.SetActive (true);
		lfullcam.SetActive (false);
		coalmain.SetActive (true);
		coalleft.SetActive (false);
		passengermain.SetActive (true);
		passengerleft.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		// Turns the left set on and the main set off; the else branch is the exact mirror.
		if(clickcam)
		{
			maincam.SetActive (false);
			coalmain.SetActive (false);
			passengermain.SetActive (false);
			passengerleft.SetActive (true);
			lfullcam.SetActive (true);
			coalleft.SetActive (true);

		}

		else
		{
			maincam.SetActive (true);
			coalmain.SetActive (true);
			coalleft.SetActive (false);
			passengermain.SetActive (true);
			passengerleft.SetActive (false);
			lfullcam.SetActive (false);


		}
	
	}

	public void Oncamclick()
	{
		clickcam = !clickcam;
	}

}
