/*
 * Revives the run from the save-me button: it refills the fuel slider to 100, restarts score
 * counting and train audio, unpauses and hides the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class saveme : MonoBehaviour {

	public GameObject savemebtn;
	public GameObject savemepanel;
	int counter;
	public GameObject trainmainaudio;
	public Slider fuelimage;
	public GameObject traindist;


	void Start(){
		savemebtn.SetActive (false);
	}
	public void onsaveme(){
		traindist.GetComponent<tdist>().enabled = true;
		Time.timeScale = 1;

		fuelimage.value = 100f;
		trainmainaudio.SetActive(true);
		counter++;

		if (counter > 0) {
			savemebtn.SetActive(false);
			Time.timeScale = 1;
		}

	}

}
