/*
 * Keeps track sections laid out along +x ahead of the Player-tagged object, 500 units apart. Each
 * section is element 1 of roundprefabs, parented to this object.
 */
using UnityEngine;

public class roundspawner : MonoBehaviour {

	public GameObject[] roundprefabs;

	private Transform playerTransform;

	private float spawnX = -200f;
	
	private float roundlength = 500f;
	
	private int roundonscreen = 7;
	
	// Use this for initialization
	void Start () {
		
		playerTransform = GameObject.FindGameObjectWithTag ("Player").transform;

		for (int i = 0; i<roundonscreen; i++) {

			spawntrack (-1);
			}

		}
	
	// Update is called once per frame
	void Update () {
	
		// After Start, spawnX is 3300, so the threshold is 3300 - 3500 = -200. Once the player
		// passes it, a section spawns at 3300 and the threshold moves to 300.
		if (playerTransform.position.x > (spawnX - roundonscreen * roundlength)) {

			spawntrack (-1);
		}
	}
	
	private void spawntrack(int roundprefabindex = -1)
	{
		GameObject go;
		go = Instantiate (roundprefabs [1]);
		go.transform.SetParent (transform);
		go.transform.position = Vector3.right * spawnX;
		spawnX += roundlength;
	}
}
