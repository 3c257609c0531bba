using UnityEngine;

/// <summary>
/// Spawned passenger that removes itself after seven seconds.
/// </summary>
public class charprefab : MonoBehaviour {

public GameObject personright;
public static bool move;
public float speed = 0.6f;
	// Use this for initialization
	void Start () {
		Destroy (gameObject, 7);
		// move is static, so this sets it for every charprefab.
		move = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (move) {
			transform.Translate (0, 0, speed * Time.deltaTime);
		}
		
	}
	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "Respawn") {
		}
	}
}
