using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Same ranking as the player 1 script, but it is triggered by the "player2" tag and reports
/// player2real's position.
/// </summary>
public class PositionOrderCBangersP2when2player : MonoBehaviour

{

    /// <summary>
    /// This text is shown only while resetback runs, for two seconds after each trigger.
    /// </summary>
    public Text p2position;

    // these are the distances between waypoints
    // these must be public to be called from other scripts
    // they must also match the variable names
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

    /// <summary>
    /// reset is not read or written anywhere in this class.
    /// </summary>
    public int reset;
    //int for position ,this is used to be called in the text in p2position = "Pos: "  ,this is the values
    //caculated and given by the int out o the script
    public int positionP2;

    /* these scripts must be named like the scripts to be called, 
     * temp ones are called in update to be able to change between car
     * to player quickly 
     **/
    AIcarBanger AIcarBanger;
    PlayerCarBanger PlayerCarBanger;

    //t'ese are the cars and must be public in the iniator to save time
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

    public void Start()
    {


    }

    /// <summary>
    /// Hides the text after two seconds and sets positionP2 back to 1.
    /// </summary>
    IEnumerator resetback()
    {
        // lights the text up
        p2position.enabled = true;
        //waits before it continues by the imput value
        yield return new WaitForSeconds(2f);
        // makes it unvisible
        p2position.enabled = false;
        //reset the carcount to be reset when players go to next waypoint
        positionP2 = 1;

    }

    public void Update()
    {

        // Distances are refreshed every frame, so a missing component on any car throws here each
        // frame.
        baileydistance = Bailey.GetComponent<AIcarBanger>().distance;
        tylerdistance = Tyler.GetComponent<AIcarBanger>().distance;
        jackdistance = Jack.GetComponent<AIcarBanger>().distance;
        mcivordistance = McIvor.GetComponent<AIcarBanger>().distance;
        trendelldistance = Trendell.GetComponent<AIcarBanger>().distance;
        robbodistance = Robbo.GetComponent<AIcarBanger>().distance;
        dickdistance = Dick.GetComponent<AIcarBanger>().distance;
        madcowdistance = Madcow.GetComponent<AIcarBanger>().distance;
        bungaldistance = Bungal.GetComponent<AIcarBanger>().distance;

        //these must be called with the GetComponent barrier 
        player1distance = player1.GetComponent<PlayerCarBanger>().distance;
        // The human second player is player2real and uses PlayerCarBanger. player2 uses
        // AIcarBanger.
        player2realdistance = player2real.GetComponent<PlayerCarBanger>().distance;
        player2distance = player2.GetComponent<AIcarBanger>().distance;


    }

    //calls the player when it hits the marker either need player1 and player2
    void OnTriggerEnter(Collider collider)
    {
        

        // The tag is "player2", but the car searched for below is player2real, so that object must
        // carry this tag.
        if (collider.tag == "player2")
        {
            // this is the meat of the values given to the 12 cars/players
            List<CarInfo> cars =
                new List<CarInfo>();

            //tis calls all 12 cars to a list to be distantce compared 
            // it is important to double check distance variable names ,
            // player also must be called by gameobject and player1/player2/player2real ,player2 is for cars and has aicar scrip
            // player2real is the script for the player2 when two playuers are in the game
            cars.Add(new CarInfo(player1distance, player1));
            // Both player2 entries are added, giving 12 entries in all.
            cars.Add(new CarInfo(player2distance, player2));
            cars.Add(new CarInfo(player2realdistance, player2real));
            cars.Add(new CarInfo(baileydistance, Bailey));
            cars.Add(new CarInfo(tylerdistance, Tyler));
            cars.Add(new CarInfo(jackdistance, Jack));
            cars.Add(new CarInfo(mcivordistance, McIvor));
            cars.Add(new CarInfo(trendelldistance, Trendell));
            cars.Add(new CarInfo(robbodistance, Robbo));
            cars.Add(new CarInfo(dickdistance, Dick));
            cars.Add(new CarInfo(madcowdistance, Madcow));
            cars.Add(new CarInfo(bungaldistance, Bungal));


            // This is linq that reads the distance and orders them 
            cars = cars.OrderBy(x => x.Distance).ToList();

            // this creates the variable name of cars in the list
            // takes the count of them and then gives the value to
            positionP2 = cars.Count;

            //this is a foreach loop that takes every cars position 
            //in the list and changes them depending on how far 
            //a player is
            foreach (CarInfo car in cars)
            {
                // The count starts at 12 and drops by one for each car with a smaller distance.
                // Example: with five cars behind, the text is 12 - 5 = 7.
                if (car.Car == player2real)
                {

                    // The largest distance maps to "Pos : 1". If player2real is not in the list,
                    // the count reaches 0 and nothing is shown.
                    p2position.text = "Pos : " + positionP2;
                    StartCoroutine(resetback());

                    break;
                }

                // this takes away from the count until it finds the player's car
                // in the list
                positionP2 = positionP2 - 1;


            }
        }
    }

    /// <summary>
    /// Ties keep insertion order, so player2real, added third, ranks behind the AI cars added after
    /// it when their distances are equal.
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
