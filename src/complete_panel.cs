/*
 * Pays the level-completion reward when something enters this trigger. It raises the saved unlock
 * progress to obj and adds coins based on the saved level. After a delay that depends on the
 * level, comp shows the completion panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class complete_panel : MonoBehaviour {
	public int obj;

	public GameObject compl_panal;
	/// <summary>
	/// Guards OnTriggerEnter so later entries pay nothing. It is never reset, so the reward is paid
	/// once per loaded instance.
	/// </summary>
	bool reached;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		// Each carriage of the train enters too, so the reward is paid for the first one only.
		if (reached) return;
		reached = true;
		// Only ever raises the unlock value, so finishing a lower level keeps the higher value. An
		// unset key reads as 0.
		if(PlayerPrefs.GetInt("unlock")<obj)
		{
			PlayerPrefs.SetInt("unlock",obj);
		}


		// For example, level 3 adds 160 coins and shows the panel 8 seconds later. Any level
		// outside 0 to 8 gets 220 coins and a 13-second delay.
		if (PlayerPrefs.GetInt ("level") == 0) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 120);
			Invoke ("comp", 8f);
		}

		else if(PlayerPrefs.GetInt ("level") == 1)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 150);
			Invoke ("comp", 15f);

		}

		else if(PlayerPrefs.GetInt ("level") == 2)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 150);
			Invoke ("comp", 17f);

		}

		else if(PlayerPrefs.GetInt ("level") == 3)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 160);
			Invoke ("comp", 8f);

		}

		else if(PlayerPrefs.GetInt ("level") == 4)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 160);
			Invoke ("comp", 17f);

		}
		else if(PlayerPrefs.GetInt ("level") == 5)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 170);
			Invoke ("comp", 18f);

		}
		else if(PlayerPrefs.GetInt ("level") == 6)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 170);
			Invoke ("comp", 11f);

		}
		else if(PlayerPrefs.GetInt ("level") == 7)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 180);
			Invoke ("comp", 9f);

		}
		else if(PlayerPrefs.GetInt ("level") == 8)
		{
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 180);
			Invoke ("comp", 8f);

		}
		else {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 220);
			Invoke ("comp", 13f);

		}
	
	}

	void comp(){
		compl_panal.SetActive (true);
	}
}
