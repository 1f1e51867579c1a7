using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Shows player 1's race position out of the twelve cars, as "Pos : N", for two seconds each time
/// player 1 enters this trigger.
/// </summary>
public class PositionOrderCBangersP1when2player : MonoBehaviour

{

    public Text p1position;

    // these are the distances between waypoints
    // these must be public to be called from other scripts
    // they must also match the variable names
    public int baileydistance;
    /// <summary>
    /// Each distance is copied every frame from that car's AIcarBanger or PlayerCarBanger, so the
    /// ranking uses the value from the last frame before the trigger fired.
    /// </summary>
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
    //int for position ,this is used to be called in the text in p1position = "Pos: "  ,this is the values
    //caculated and given by the int out o the script
    public int positionP1;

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
    /// Shows the text for two seconds, then hides it and sets positionP1 back to 1.
    /// </summary>
    IEnumerator resetback()
    {
        // lights the text up
        p1position.enabled = true;
        //waits before it continues by the imput value
        yield return new WaitForSeconds(2f);
        // makes it unvisible
        p1position.enabled = false;
        //reset the carcount to be reset when players go to next waypoint
        positionP1 = 1;

    }

    public void Update()
    {

        // Every referenced object must carry the component read here, or this line throws every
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
        // player2real is read through PlayerCarBanger and player2 through AIcarBanger. Swapping
        // them breaks GetComponent.
        player2realdistance = player2real.GetComponent<PlayerCarBanger>().distance;
        player2distance = player2.GetComponent<AIcarBanger>().distance;


    }

    //calls the player when it hits the marker either need player1 and player2
    void OnTriggerEnter(Collider collider)
    {

        // Only the collider tagged "player1" triggers a ranking, so other cars pass through
        // without changing the display.
        if (collider.tag == "player1")
        {
            // this is the meat of the values given to the 12 cars/players
            List<CarInfo> cars =
                new List<CarInfo>();

            //tis calls all 12 cars to a list to be distantce compared 
            // it is important to double check distance variable names ,
            // player also must be called by gameobject and player1/player2/player2real ,player2 is for cars and has aicar scrip
            // player2real is the script for the player2 when two playuers are in the game
            cars.Add(new CarInfo(player1distance, player1));
            // Both player2 and player2real are ranked, so the list always holds 12 entries.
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
            positionP1 = cars.Count;
         
            //this is a foreach loop that takes every cars position 
            //in the list and changes them depending on how far 
            //a player is
            foreach (CarInfo car in cars)
            {
                // Objects are compared by reference, so player1 must be the very object that was
                // added to the list.
                if (car.Car == player1)
                {

                    // Sorting is ascending, so the car with the largest distance ends last and
                    // gets position 1. Example: if player 1 has the third-smallest distance, two
                    // cars come before it, so the text is 12 - 2 = 10.
                    p1position.text = "Pos : " + positionP1;
                    StartCoroutine(resetback());

                    // Stopping here keeps positionP1 at player 1's rank. If player1 is not in the
                    // list, the loop counts down to 0 and no text is shown.
                    break;
                }

                // this takes away from the count until it finds the player's car
                // in the list
                positionP1 = positionP1 - 1;


            }
        }
    }

    /// <summary>
    /// Pairs a distance with its car so the sort can carry the car along. OrderBy keeps insertion
    /// order on ties, so player1, added first, ranks behind any car with an equal distance.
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
