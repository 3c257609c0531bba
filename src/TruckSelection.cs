using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Two-vehicle picker; items is only ever 0 or 1, and Trucks needs at least two entries.
/// </summary>
public class TruckSelection : MonoBehaviour 
{
	public GameObject[] Trucks;
	int items;
	public Text power;
	public Text torque;
	public Text weight;
	public Text chassis;
	public Text fullTank;
	public Text prices;
	public Text money;
	/// <summary>
	/// pkMoney and tkMoney are never assigned, so money always shows 0.
	/// </summary>
	float pkMoney;
	float tkMoney;
	float pkPower = 220f;
	float pkTorque =  4000f;
	float pkWeight = 1500f;
	float pkChassis = 8f;
	float pkFulltank = 100f;
	float pkPrices = 1000f;

	float tkPower = 220f;
	float tkTorque =  3000f;
	float tkWeight = 1940f;
	float tkChassis = 8f;
	float tkFulltank = 100f;
	float tkPrices = 5000f;

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		items = 0;Trucks[items].SetActive(true);
	}

	//MEthod for Truck switching forword 
	public void Forward()
	{
		// Moves forward only from the first vehicle, keeping the index inside 0 and 1.
		if (items == 0) {
			items++;
			Trucks [items].SetActive (true);
			Trucks [items-1].SetActive (false);
		}
	}

	//Method for Truck swift backwards 
	public void Backwards()
	{
		// Moves back only from the second vehicle.
		if(items==1)
		{
			items--;
			Trucks[items].SetActive(true);
			Trucks[items+1].SetActive(false);

		}
	}

	//Here text data update according to the truck selection
	void Update () 
	{
		if (items == 0) {
		

			power.text = pkPower.ToString ("f0");
			torque.text = pkTorque.ToString ("f0");
			weight.text = pkWeight.ToString ("f0");
			chassis.text = pkChassis.ToString ("f0");
			fullTank.text = pkFulltank.ToString ("f0");
			prices.text = pkPrices.ToString ("f0");
			money.text = pkMoney.ToString ("f0");
			
		}

		if (items == 1) {
		

			power.text = tkPower.ToString ("f0");
			torque.text = tkTorque.ToString ("f0");
			weight.text = tkWeight.ToString ("f0");
			chassis.text = tkChassis.ToString ("f0");
			fullTank.text = tkFulltank.ToString ("f0");
			prices.text = tkPrices.ToString ("f0");
			money.text = tkMoney.ToString ("f0");
			
		}
	}


	//Save Tuck items 
	public void TruckSelect()
	{
		// The chosen index is saved under "Vehicle_NO", where the vehicle spawners read it.
		PlayerPrefs.SetInt("Vehicle_NO", items);
		SceneManager.LoadScene("ModeSelection");
	}

	//Back 
	public void Back()
	{
		SceneManager.LoadScene("MainMenu");
	}
}
