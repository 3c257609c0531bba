/*
 * Moves the object forward each frame at a speed that rises while the speed slider is at 7 or
 * more. It turns its audio on or off from the same slider and publishes a static flag telling
 * whether the object is moving.
 */
using UnityEngine;
using UnityEngine.UI;

public class movefrvd : MonoBehaviour
{
    public float movespeed;
    public Slider sliderspeed;
    public float accer;
    public float minspeed;
    public static bool trainStart = false;





    // Use this for initialization
    void Start()
    {

        trainStart = false;
        movespeed = 0;
        accer = 1;

    }

    // Update is called once per frame
    void Update()
    {
        if (sliderspeed.value >=4)
        {
            Debug.Log("hi in pause");
            transform.GetComponent<AudioSource>().volume = 1;
        }
        if (sliderspeed.value <=3.9)
        {
          
            transform.GetComponent<AudioSource>().volume = 0;
        }
        // With accer at 1 and speed starting from 0, the 17 cap takes about 17 seconds to reach.
        // With the slider below 7, any speed between 3 and 17 stays unchanged.
        if (sliderspeed.value >= 7 && movespeed<=17)
		{        
			movespeed += accer * Time.deltaTime;
          
		}
      
        else if (movespeed <= 3 && movespeed >= 0)            
		{     
			movespeed -= accer * Time.deltaTime;

			
		}
        if (movespeed > 0)
        {

            trainStart = true;
        }
        // This check runs after the one above, so the flag ends up true only when speed is above
        // 0.1.
        if (movespeed <= .1)
        {
            trainStart = false;
        }

        transform.Translate(Vector3.forward * movespeed * Time.deltaTime);
      
    }
    public void speedadjuster(float newspeed)
    {
        movespeed = newspeed;
    }
}
