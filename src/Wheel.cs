using UnityEngine;

/// <summary>
/// One wheel's suspension. compression is its state, set on the wheel; AntiRollBar sets
/// suspensionForceInput, which is pushed along the wheel's up into the car body at the wheel.
/// </summary>
public class Wheel : MonoBehaviour
{
	public float compression;
	public float suspensionForceInput;

	void FixedUpdate ()
	{
		GetComponentInParent<Rigidbody> ().AddForceAtPosition (transform.up * suspensionForceInput, transform.position);
	}
}
