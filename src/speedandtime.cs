using UnityEngine;

/// <summary>
/// This component has no behaviour, since both Unity callbacks are empty.
/// </summary>
public class speedandtime : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
