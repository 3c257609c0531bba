/*
 * Moves the train between the lanes marked by n, using the A/D keys or horizontal swipes, and
 * plays the crash sequence on any collision. index holds the current lane: both input paths clamp
 * it to the bounds of n, and Update snaps the object onto n[index] every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class movelftrft : MonoBehaviour {

	public GameObject[] n;
	public GameObject cameraGame;
	public GameObject train;
	public GameObject sidecam;
	public GameObject fire;
	public GameObject  lvlfail;
	public GameObject fuelslide;
	public AudioSource audi;
	public Slider slide;
	public GameObject traincollision;
	public GameObject trainmove;
	public GameObject savemebtn;
	public GameObject traindist;
	public Slider fuel;
	public Rigidbody trainbody;
	public float MinSwipeLength=5f;

	Vector2 _firstPressPos;
	Vector2 _secondPressPos;
	Vector2 _currentSwipe;
	Vector2 _firstClickPos;
	Vector2 _secondClickPos;

	public int index;
	// Use this for initialization
	void Start () {
		traincollision.SetActive (false);
		slide.enabled = true;
		audi.enabled = true;
		// Starts on the second lane, so n needs at least two entries.
		index = 1;
		fire.SetActive (false);
		sidecam.SetActive (false);
		lvlfail.SetActive (false);
			}

	public static Swipe SwipeDirection;
	public float ReturnForce = 10f;
	
	// Update is called once per frame
	void Update ()
	{
		DetectSwipe ();
		transform.position = Vector3.MoveTowards (transform.position, n [index].transform.position, 1 * Time.deltaTime);
		if (Input.GetKeyUp ("d")) {
			if (index < n.Length - 1) {
				index++;
			}
		}
		if (Input.GetKeyDown ("a")) {
			if (index > 0) {
				index--;
			}
		}
		//Train left right movement to left right track
		transform.position = n [index].transform.position;

	}

	/// <summary>
	/// Any collision ends the run, whatever the other object is. Score counting, fuel, audio and
	/// all movers stop, including the cubetrack on both cameras and on every lane; the side camera,
	/// fire and crash objects appear. Each lane in n must carry a cubetrack, or GetComponent
	/// returns null and the loop throws.
	/// </summary>
	public void OnCollisionEnter(Collision other){

			traindist.GetComponent<tdist> ().enabled = false;
			traincollision.SetActive (true);
			savemebtn.SetActive (false);
			fuel.value = 20f;
			fuelslide.SetActive (false);
			slide.enabled = false;
			audi.enabled = false;
		Time.timeScale = 1;
		fire.SetActive (true);
		sidecam.SetActive (true);
		sidecam.GetComponent<cubetrack> ().enabled = false;
		print ("object collided ");
		cameraGame.GetComponent<cubetrack> ().enabled = false;
		cameraGame.SetActive (false);
		train.GetComponent<Animation> ().Play("New Animation");

		foreach (var item in n) {
			item.GetComponent<cubetrack> ().enabled = false;
		}
		// Assigning constraints replaces any earlier flags, leaving only the Y position frozen.
		transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;

	}

	//Swipe Thingy

	public void DetectSwipe()
	{ 
		if(Input.touches.Length > 0)
		{
			Touch t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began)
			{
				_firstPressPos = new Vector2(t.position.x,t.position.y);
			}
			if(t.phase == TouchPhase.Ended)
			{
				_secondPressPos = new Vector2(t.position.x,t.position.y);
				_currentSwipe = new Vector2(_secondPressPos.x -_firstPressPos.x,_secondPressPos.y-_firstPressPos.y);

				// Touches that move less than MinSwipeLength pixels (5 by default) count as taps.
				if(_currentSwipe.magnitude < MinSwipeLength)
				{
					SwipeDirection = Swipe.None;
					return;
				}

				_currentSwipe.Normalize();


				// After normalizing, |y| < 0.5 keeps only swipes within 30 degrees of horizontal.
				// A drag of (-100, 20) becomes about (-0.98, 0.20) and moves one lane left.
				// Steeper swipes change neither SwipeDirection nor index.
				if(_currentSwipe.x <0  && _currentSwipe.y > -0.5f   && _currentSwipe.y <0.5f) 
				{
					SwipeDirection = Swipe.Left;
					if (index >0) {
						index--;
					}
				}
				else if(_currentSwipe.x >0  && _currentSwipe.y > -0.5f   && _currentSwipe.y <0.5f) 
				{
					SwipeDirection = Swipe.Right;
					if (index < n.Length - 1) {
						index++;
					}
				}


			}
		}
	}//EOF
}
