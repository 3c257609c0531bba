/*
 * Drains a fuel slider every frame, freezes time and shows the failure object once it hits zero,
 * and adds 45 fuel whenever the static bonus flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class fuel1 : MonoBehaviour {


	public GameObject failed;
	public Slider fuelimage;
	public float speed = 5f;
	public GameObject trainmainaudio;


	public GameObject traindist;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


		fuelimage.value -= Time.deltaTime*speed;

		if (fuelimage.value <= 0) {

			traindist.GetComponent<tdist> ().enabled = false;

			Time.timeScale = 0;
			trainmainaudio.SetActive (false);
			failed.SetActive (true);
		}


		if (fuelimage.value > 0) {
			failed.SetActive (false);
		}

		if (fuelbonus.bonus) {
			fuelimage.value = fuelimage.value +45f;
			// Cleared so each bonus adds fuel only once.
			fuelbonus.bonus = false;
		}




	}
}
