/*
 * Tracks laps with a finish-line trigger, in the same way as Laps, but declares fields for twelve
 * cars. OnTriggerStay checks car slots 1 to 10. For each slot, a car that stays in the trigger
 * with both sector flags true gets one more lap and has its finish-line flag set. While that flag
 * is true, the slot's sector flags are cleared on every stay call, so one crossing gives one lap.
 * Nothing in this class sets a sector flag to true.
 */
using UnityEngine;
using UnityEngine.UI;
public class LapsBanger : MonoBehaviour
{
	/// <summary>
	/// Set when a car's lap is counted. While it is true, that car's two sector flags are reset to
	/// false on each OnTriggerStay call.
	/// </summary>
	public bool car1finishline;
	public bool car2finishline;
	public bool car3finishline;
	public bool car4finishline;
	public bool car5finishline;
	public bool car6finishline;
	public bool car7finishline;
	public bool car8finishline;
	public bool car9finishline;
	public bool car10finishline;
	public bool car11finishline;
	public bool car12finishline;
	/// <summary>
	/// Both flags of a car must be true for its next finish-line stay to add a lap.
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
	public bool car7sector1;
	public bool car7sector2;
	public bool car8sector1;
	public bool car8sector2;
	public bool car9sector1;
	public bool car9sector2;
	public bool car10sector1;
	public bool car10sector2;
	public bool car11sector1;
	public bool car11sector2;
	public bool car12sector1;
	public bool car12sector2;

	
	/// <summary>
	/// Lap counters start at 0 and rise by one per counted crossing.
	/// </summary>
	public int car1lap;
	public int car2lap;
	public int car3lap;
	public int car4lap;
	public int car5lap;
	public int car6lap;
	public int car7lap;
	public int car8lap;
	public int car9lap;
	public int car10lap;
	public int car11lap;
	public int car12lap;
	
	public bool car1;
	public bool car2;
	public bool car3;
	public bool car4;
	public bool car5;
	public bool car6;
	public bool car7;
	public bool car8;
	public bool car9;
	public bool car10;
	public bool car11;
	public bool car12;

	/// <summary>
	/// Starts at 1; no method in this class changes either value.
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
	/// Called every physics step during overlap, so each test below runs repeatedly while a car is
	/// on the line. Clearing the sector flags after a count keeps the same stay from adding a
	/// second lap.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "player1") 
		{
			car5 = true;
		}
		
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
		// The tag player1 is checked against slot 5 and player2 against slot 6, while the AI tags
		// car1 to car4 and car7 to car10 use their own numbers.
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
		// Example: car7 stays with car7sector1 and car7sector2 true, so car7lap goes from 0 to 1.
		// The next block then clears both flags in the same call.
		if(other.gameObject.tag == "car7" && car7sector1 && car7sector2)
		{
			car7finishline = true;
			car7lap++;
		}	
		if(car7finishline)
		{
				car7sector1 = false;
				car7sector2 = false;
		}
		if(other.gameObject.tag == "car8" && car8sector1 && car8sector2)
		{
			car8finishline = true;
			car8lap++;
		}	
		if(car8finishline)
		{
				car8sector1 = false;
				car8sector2 = false;
		}
		if(other.gameObject.tag == "car9" && car9sector1 && car9sector2)
		{
			car9finishline = true;
			car9lap++;
		}	
		if(car9finishline)
		{
				car9sector1 = false;
				car9sector2 = false;
		}
		if(other.gameObject.tag == "car10" && car10sector1 && car10sector2)
		{
			car10finishline = true;
			car10lap++;
		}	
		if(car10finishline)
		{
				car10sector1 = false;
				car10sector2 = false;
		}
	}
}
