/*
 * When the object enters a trigger tagged Finish, stops three ride timers and resets their shared
 * static counters. After a delay it spawns a passenger or freezes time, then shows the
 * level-completed panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class personinst : MonoBehaviour
{
    public GameObject passenger;
    public GameObject passenger2;
    public GameObject cube;
    public GameObject timer; 
	public GameObject levelcompleted;
	public GameObject levelfail;
    public float speed = 0.6f;
    public GameObject passengerbox; 
    public GameObject coaltrain;
    public Slider gameslider;

    public void OnTriggerEnter(Collider other)
    {    
       if (other.gameObject.tag == "Finish")
        {
            timer.GetComponent<TimerScriptForRide>().enabled = false;
            passengerbox.GetComponent<TimerScriptForRide>().enabled = false;
            coaltrain.GetComponent<TimerScriptForRide>().enabled = false;
            TimerScriptForRide.timer1 = 0;
            TimerScriptForRide.second = 0;
            StartCoroutine(pasng());
        }
      
    }
    IEnumerator pasng()
    {
        // This wait counts scaled time, so it does not end while timeScale is 0. A slider value
        // between 13 and 14 takes neither branch below.
        yield return new WaitForSeconds (4);
        if (gameslider.value <=13)
        {
            // The field now holds the clone, so any later run copies that clone instead of the
            // first object.
            passenger = Instantiate(passenger);
            passenger.transform.position = cube.transform.position;
            transform.Translate(0, 0, speed * Time.deltaTime);
        }
        else if(gameslider.value >= 14)
        {
            // The two-second wait below counts real time, so it still ends.
            Time.timeScale = 0;
        }
        

        yield return new WaitForSecondsRealtime (2);
        levelcompleted.SetActive (true);
        Time.timeScale = 0;
    }

    // Use this for initialization
	void Start ()
    {
		passenger.SetActive (true);


	}

	// Update is called once per frame
	void Update ()
	{

	}
}
