/*
 * Moves its object forward every frame at a static speed, which is set to 35 units per second on
 * start.
 */
using UnityEngine;

public class ookatspeedl : MonoBehaviour
{
	public static float arrowmovespeed;
	public Transform cubePosition;
	public Transform trainPosition;
	public Transform roatation;
	void Start ()
	{
		arrowmovespeed = 35 ;


	}

	// Update is called once per frame
	void Update ()
	{
		transform.Translate (Vector3.forward * arrowmovespeed * Time.deltaTime);


	}
}
