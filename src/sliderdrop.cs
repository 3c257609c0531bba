using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class sliderdrop : MonoBehaviour {
	public Slider slider1;
	public GameObject arrow;
	public GameObject sliderdrag;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public	void Onsliderdrop()
	{
		// 1 is the centre value at which neither rotation branch in right1 runs.
		slider1.value = 1;
	}
}
