using UnityEngine;
using UnityEngine.UI;

public class trainselectcoins : MonoBehaviour {
	
	
	public  Text traincoins;
	int coins;
	
	// Use this for initialization
	void Start () {
		// Reads the saved coin total once, so coins earned later in this scene are not shown.
		coins = PlayerPrefs.GetInt("totalcoins");
		
		traincoins.text = coins.ToString();
		
		
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
