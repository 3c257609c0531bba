using UnityEngine;
using UnityEngine.UI;

public class trainselect : MonoBehaviour
{
    public GameObject[] trains;
    private int currtrains;

    void Awake()
    {
        // An unset key yields 0, the first train. An index outside trains makes Start throw
        // IndexOutOfRangeException.
        currtrains = PlayerPrefs.GetInt("trainsmain");
        // Restores normal time if a previous scene left timeScale at 0.
        Time.timeScale = 1;
    }
    // Use this for initialization
    void Start ()
    {
        
        foreach (GameObject go in trains)
        {
            go.SetActive(false);
        }

        trains[currtrains].SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
