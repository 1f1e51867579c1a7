/*
 * Counts laps for six cars using a trigger collider on the finish line. While a collider with a
 * matching tag stays in the trigger and both of that car's sector flags are true, its lap counter
 * rises by one and its finish-line flag is set. Once a finish-line flag is true, that car's sector
 * flags are cleared on every stay call, so a lap is counted once per crossing. Nothing in this
 * class sets a sector flag to true. The tags player1 and player2 use car slots 5 and 6.
 */
using UnityEngine;
using UnityEngine.UI;
public class Laps : MonoBehaviour
{
	public bool car1finishline;
	public bool car2finishline;
	public bool car3finishline;
	public bool car4finishline;
	public bool car5finishline;
	public bool car6finishline;
	/// <summary>
	/// A lap counts only when both flags of a car are true at the moment it stays in the trigger.
	/// </summary>
	public bool car1sector1;
	public bool car1sector2;
	public bool car2sector1;
	public bool car2sector2;
	public bool car3sector1;
	public bool car3sector2;
	public bool car4sector1;
	public bool car4sector2;
	public bool car5sector1;
	public bool car5sector2;
	public bool car6sector1;
	public bool car6sector2;
	
	public int car1lap;
	public int car2lap;
	public int car3lap;
	public int car4lap;
	public int car5lap;
	public int car6lap;

	public bool car1;
	public bool car2;
	public bool car3;
	public bool car4;
	public bool car5;
	public bool car6;

	/// <summary>
	/// Starts at 1, and OnTriggerEnter adds one for each entry of a collider tagged car1 to car4 or
	/// player2.
	/// </summary>
	public int player1pos = 1;
	public int player2pos = 1;
	
	void Start () 
	{
	
	}
	
	public void update ()
	{
		
	}

	/// <summary>
	/// Runs on every physics step while a collider overlaps the trigger, so these tests repeat for
	/// as long as a car sits on the line. The sector flags are cleared in the same call as the
	/// count, and this is what stops the lap from rising again on the next step.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "player1") 
		{
			car5 = true;
		}
		
		// Example: car1 stays with both sectors true, so car1lap goes from 0 to 1 and
		// car1finishline is set. The next block then clears both sectors, so the next stay call
		// fails this test.
		if(other.gameObject.tag == "car1" && car1sector1 && car1sector2)
		{
			car1finishline = true;
			car1lap++;
		}		
		if(car1finishline)
		{
				car1sector1 = false;
				car1sector2 = false;
		}
	
		if(other.gameObject.tag == "car2" && car2sector1 && car2sector2)
		{
			car2finishline = true;
			car2lap++;
		}	
		if(car2finishline)
		{
				car2sector1 = false;
				car2sector2 = false;
		}
		if(other.gameObject.tag == "car3" && car3sector1 && car3sector2)
		{
			car3finishline = true;
			car3lap++;
		}	
		if(car3finishline)
		{
				car3sector1 = false;
				car3sector2 = false;
		}
		if(other.gameObject.tag == "car4" && car4sector1 && car4sector2)
		{
			car4finishline = true;
			car4lap++;
		}	
		if(car4finishline)
		{
				car4sector1 = false;
				car4sector2 = false;
		}
		if(other.gameObject.tag == "player1" && car5sector1 && car5sector2)
		{
			car5finishline = true;
			car5lap++;
		}
		if(car5finishline)
		{
				car5sector1 = false;
				car5sector2 = false;
		}
		if(other.gameObject.tag == "player2" && car6sector1 && car6sector2)
		{
			car6finishline = true;
			car6lap++;
		}	
		if(car6finishline)
		{
				car6sector1 = false;
				car6sector2 = false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "car1")
		{
			player1pos ++;
		}
		if(other.gameObject.tag == "car2")
		{
			player1pos ++;
		}
		if(other.gameObject.tag == "car3")
		{
			player1pos ++;
		}
		if(other.gameObject.tag == "car4")
		{
			player1pos ++;
		}
		if(other.gameObject.tag == "player2")
		{
			player1pos ++;
		}
	}
}
