using UnityEngine;

/// <summary>
/// Static flag shared by every instance; any trigger sets it, and Start clears it.
/// </summary>
public class passengerbool : MonoBehaviour {
public static bool pssengerbol;
	// Use this for initialization
	void Start () {
		pssengerbol=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		}
	void OnTriggerEnter()
		{

		pssengerbol=true;
		}
}
