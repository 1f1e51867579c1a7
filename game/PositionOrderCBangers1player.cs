/*
 * Works out player one's position among twelve cars at a sector trigger. Update copies the
 * distance of nine AI cars, the player2 AI object, the real second player car and player one on
 * every frame. It also sets first when the last computed position is 1. When player one enters the
 * trigger, OnTriggerEnter sorts all twelve entries by ascending distance. It then counts down from
 * 12 to player one's place and shows "Pos : n" for two seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class PositionOrderCBangers1player : MonoBehaviour
{
	public Text p1position;
	//name all cars for controllers 
	public int baileydistance;
	public int tylerdistance;
	public int jackdistance;
	public int mcivordistance;
	public int trendelldistance;
	public int robbodistance;
	public int dickdistance;
	public int madcowdistance;
	public int bungaldistance;
	public int player1distance;
	public int player2distance;
	public int player2realdistance;
	public int reset;
	public int positionP1;
	//A.I script
	private AIcarBanger AIcarBanger;
	//player 1 script
	private PlayerCarBanger PlayerCarBanger;
	//controllers
	public GameObject Bailey;
	public GameObject Tyler;
	public GameObject Jack;
	public GameObject McIvor;
	public GameObject Trendell;
	public GameObject Robbo;
	public GameObject Dick;
	public GameObject Madcow;
	public GameObject Bungal;
	public GameObject player1;
	public GameObject player2;
	public GameObject player2real;
	/// <summary>
	/// Recomputed every Update from positionP1, so it reflects the result of the latest trigger
	/// entry.
	/// </summary>
	public bool first;

    public void Start()
	{
	}
	/// <summary>
	/// Shows the position text, then hides it after two seconds. positionP1 keeps its last value
	/// afterwards, so first keeps reflecting it until the next crossing.
	/// </summary>
	IEnumerator resetback()
	{
		p1position.enabled = true;
		yield return new WaitForSeconds(2);
		p1position.enabled = false;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		//sets the first variable
		if(positionP1 == 1)
		{
			// positionP1 starts at its default of 0 unless set in the Inspector, so first stays
			// false until player one reaches position 1.
			first = true;
		}
		else
		{
			first = false;
		}
		//get the distance for comparison
		baileydistance = Bailey.GetComponent<AIcarBanger>().distance;
		tylerdistance = Tyler.GetComponent<AIcarBanger>().distance;
		jackdistance = Jack.GetComponent<AIcarBanger>().distance;
		mcivordistance = McIvor.GetComponent<AIcarBanger>().distance;
		trendelldistance = Trendell.GetComponent<AIcarBanger>().distance;
		robbodistance = Robbo.GetComponent<AIcarBanger>().distance;
		dickdistance = Dick.GetComponent<AIcarBanger>().distance;
		madcowdistance = Madcow.GetComponent<AIcarBanger>().distance;
		bungaldistance = Bungal.GetComponent<AIcarBanger>().distance;
		player1distance = player1.GetComponent<PlayerCarBanger>().distance;
		player2realdistance = player2real.GetComponent<PlayerCarBanger>().distance;
		player2distance = player2.GetComponent<AIcarBanger>().distance;
	}
	void OnTriggerEnter(Collider collider)
	//when entering sector
	{
		if(collider.tag == "player1")
		{
						// The list holds twelve entries: player one, the player2 AI object,
						// player2real and the nine AI cars.
						List<CarInfo> carlist = new List<CarInfo>();
						carlist.Add (new CarInfo(player1distance, player1));
						carlist.Add (new CarInfo(player2distance, player2));
						carlist.Add (new CarInfo(player2realdistance, player2real));
						carlist.Add (new CarInfo(baileydistance, Bailey));
						carlist.Add (new CarInfo(tylerdistance, Tyler));
						carlist.Add (new CarInfo(jackdistance, Jack));
						carlist.Add (new CarInfo(mcivordistance, McIvor));
						carlist.Add (new CarInfo(trendelldistance, Trendell));
						carlist.Add (new CarInfo(robbodistance, Robbo));
						carlist.Add (new CarInfo(dickdistance, Dick));
						carlist.Add (new CarInfo(madcowdistance, Madcow));
						carlist.Add (new CarInfo(bungaldistance, Bungal));



					// The sort is ascending and stable: the smallest distance comes first, and
					// ties stay in the order added. Player one is added first, so on a tie it
					// sorts ahead of the other car and gets the worse position.
					carlist = carlist.OrderBy((x) => {
									return x.Distance;
							}).ToList();
		
						// Example: if nine entries sort before player one, the loop decrements
						// nine times, from 12 to 3, and shows "Pos : 3". If player one has the
						// largest distance, it sorts last and gets 1.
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
	
	/// <summary>
	/// Pairs each distance with its car object, so the loop can find player one's entry after
	/// sorting.
	/// </summary>
	public class CarInfo 
	{
		public int Distance;
		public GameObject Car;
		
		public CarInfo(int _Distance, GameObject _Car) 
		{
			Distance = _Distance;
			Car = _Car;
		}
	}
}
