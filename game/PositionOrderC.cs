/*
 * Works out player one's race position at a sector trigger. Update copies the distance value from
 * four AI cars, the player2 AI object and player one each frame. When player one enters the
 * trigger, OnTriggerEnter sorts those six entries by distance and counts down from the list size
 * to player one's place. The result is shown as "Pos : n" for two seconds by resetback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class PositionOrderC : MonoBehaviour
{
	public Text p1position;
	//name all cars for controllers
	public int car1golddistance;
	public int car2purpledistance;
	public int car3yellowdistance;
	public int car4greendistance;
	public int player1distance;
	public int player2distance;
	public int player2realdistance;
	public int reset;
	public int positionP1;
	
	//A.I cars script
	private AIcar AIcar;
	//player 1 script
	private PlayerCar PlayerCar;

	//Controllers
	public GameObject car1gold;
	public GameObject car2purple;
	public GameObject car3yellow;
	public GameObject car4green;
	public GameObject player1;
	public GameObject player2;
	public GameObject player2real;

	
    public void Start()
	{
	}
		/// <summary>
		/// Shows the position text, waits two seconds, hides it and sets positionP1 back to 1. Each
		/// trigger entry starts its own copy.
		/// </summary>
		IEnumerator resetback()
	{
		p1position.enabled = true;
		yield return new WaitForSeconds(2);
		p1position.enabled = false;
		positionP1 = 1;
	}
	// Update is called once per frame
	public void Update () 
	{
		//get the distance for comparison
		car1golddistance = car1gold.GetComponent<AIcar>().distance;
		car2purpledistance = car2purple.GetComponent<AIcar>().distance;
		car3yellowdistance = car3yellow.GetComponent<AIcar>().distance;
		car4greendistance = car4green.GetComponent<AIcar>().distance;
		player1distance = player1.GetComponent<PlayerCar>().distance;
		// player2realdistance is stored but not added to the list below.
		player2realdistance = player2real.GetComponent<PlayerCar>().distance;
		player2distance = player2.GetComponent<AIcar>().distance;
	}
	void OnTriggerEnter(Collider collider)
		//when player crosses sector
	{
		if(collider.tag == "player1")
		{

						List<CarInfo> carlist = new List<CarInfo>();
						carlist.Add (new CarInfo(player1distance, player1));
						carlist.Add (new CarInfo(player2distance, player2));
						carlist.Add (new CarInfo(car1golddistance, car1gold));
						//adding variables 
						carlist.Add (new CarInfo(car2purpledistance, car2purple));
						carlist.Add (new CarInfo(car3yellowdistance, car3yellow));
						carlist.Add (new CarInfo(car4greendistance, car4green));

						// OrderBy sorts in ascending order and is stable, so the smallest distance
						// comes first and equal distances keep the order in which they were added.
						carlist = carlist.OrderBy((x) => {
								return x.Distance;
						}).ToList();
		
						// The largest distance ends up last, and counting down from the list size
						// gives it position 1. Example: if player one is the third entry of six,
						// the count goes 6, then 5, then 4, and "Pos : 4" is shown.
						positionP1 = carlist.Count;

						foreach(CarInfo car in carlist)
						{
								if(car.Car == player1)
								{
										p1position.text = "Pos : " + positionP1;
										StartCoroutine(resetback ());
										break;
								}
								positionP1--;
						}
				 
		}
	}
	
	//ordering
	public class CarInfo 
	{
		public int Distance;
		public GameObject Car;
		
		//carinfo
		public CarInfo(int _Distance, GameObject _Car) 
		{
			Distance = _Distance;
			Car = _Car;
		}
	}
}
