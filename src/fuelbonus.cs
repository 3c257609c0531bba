using UnityEngine;

public class fuelbonus : MonoBehaviour
{
	/// <summary>
	/// Static, so one flag is shared by every pickup. This class only ever sets it true.
	/// </summary>
	public static bool  bonus;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {

			bonus = true;

			Destroy (this.gameObject);
		}
	}


}
