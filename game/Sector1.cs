using UnityEngine;

// this is the intial sector for lap time 

public class Sector1 : MonoBehaviour {


    /// <summary>
    /// Assigned in Start but not read. All writes go through Finishline's Laps instead.
    /// </summary>
    Laps Laps;
    //The finishline is used to calculate the sector in the script laps with Laps so 
    //that one doesnt rely on it 
    public GameObject Finishline;
 

	// Use this for initialization
	void Start ()
    {

        Laps = gameObject.GetComponent<Laps>();       

	}

    /// <summary>
    /// Marks sector 1 for the car whose tag matches. player1 maps to car5 and player2 to car6.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // when the car hits this script it detects which one it is and gives it a value 
        // based off the sector it is hitting using the string script and if else 
        // to check one after the other and not the wrong timer
        if (other.gameObject.tag == "car1")
        {
            // Finishline must carry Laps, or every car entering throws here.
            Finishline.gameObject.GetComponent<Laps>().car1sector1 = true;
            // Clearing the finish line flag means the car has to pass the line again after this
            // sector.
            Finishline.gameObject.GetComponent<Laps>().car1finishline = false;

        }

        // Tags car1 to car4 map directly onto the car1 to car4 fields.
        if (other.gameObject.tag == "car2")
        {
            Finishline.gameObject.GetComponent<Laps>().car2sector1 = true;
            Finishline.gameObject.GetComponent<Laps>().car2finishline = false;
        }

        if (other.gameObject.tag == "car3")
        {
            Finishline.gameObject.GetComponent<Laps>().car3sector1 = true;
            Finishline.gameObject.GetComponent<Laps>().car3finishline = false;
        }

        if (other.gameObject.tag == "car4")
        {
            Finishline.gameObject.GetComponent<Laps>().car4sector1 = true;
            Finishline.gameObject.GetComponent<Laps>().car4finishline = false;
        }

        // player1 uses the car5 fields.
        if (other.gameObject.tag == "player1")
        {
            Finishline.gameObject.GetComponent<Laps>().car5sector1 = true;
            Finishline.gameObject.GetComponent<Laps>().car5finishline = false;
        }

        // player2 uses the car6 fields.
        if (other.gameObject.tag == "player2")
        {
            Finishline.gameObject.GetComponent<Laps>().car6sector1 = true;
            Finishline.gameObject.GetComponent<Laps>().car6finishline = false;
        }



    }

}
