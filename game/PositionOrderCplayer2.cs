using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Six-car version for the second player. It reports player2real when the "player2" tag enters.
/// </summary>
public class PositionOrderCplayer2 : MonoBehaviour

{

    public Text p2position;

    // these are the distances between waypoints
    // these must be public to be called from other scripts
    // they must also match the variable names
    public int car1golddistance;
    public int car2purpledistance;
    public int car3yellowdistance;
    public int car4greendistance;
    public int player1distance;
    public int player2distance;
    public int player2realdistance;

    /// <summary>
    /// reset is not used in this class.
    /// </summary>
    public int reset;
    //int for position ,this is used to be called in the text in p2position = "Pos: "  ,this is the values
    //caculated and given by the int out o the script
    public int positionP2;

    /* these scripts must be named like the scripts to be called, 
     * temp ones are called in update to be able to change between car
     * to player quickly 
     **/
    AIcar AIcar;
    PlayerCar PlayerCar;

    //t'ese are the cars and must be public in the iniator to save time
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
    /// Shows p2position for two seconds, then hides it and leaves positionP2 at 1.
    /// </summary>
    IEnumerator resetback2()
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

        // Refreshed every frame. Each referenced object needs the matching AIcar or PlayerCar
        // component.
        car1golddistance = car1gold.GetComponent<AIcar>().distance;
        car2purpledistance = car2purple.GetComponent<AIcar>().distance;
        car3yellowdistance = car3yellow.GetComponent<AIcar>().distance;
        car4greendistance = car4green.GetComponent<AIcar>().distance;

        //these must be called with the GetComponent barrier 
        player1distance = player1.GetComponent<PlayerCar>().distance;
        player2realdistance = player2real.GetComponent<PlayerCar>().distance;
        player2distance = player2.GetComponent<AIcar>().distance;


    }

    //calls the player when it hits the marker either need player1 and player2
    void OnTriggerEnter(Collider collider)
    {

        // The collider must be tagged "player2", and the car found below is player2real.
        if (collider.tag == "player2")
        {
            // this is the meat of the values given to the 6 cars/players
            List<CarInfo> cars =
                new List<CarInfo>();

            //tis calls all six cars to a list to be distantce compared 
            // it is important to double check distance variable names ,
            // player also must be called by gameobject and player1/player2/player2real ,player2 is for cars and has aicar scrip
            // player2real is the script for the player2 when two playuers are in the game
            cars.Add(new CarInfo(player1distance, player1));
            // player2 is not ranked, so the count is 6.
            cars.Add(new CarInfo(player2realdistance, player2real));
            cars.Add(new CarInfo(car1golddistance, car1gold));
            cars.Add(new CarInfo(car2purpledistance, car2purple));
            cars.Add(new CarInfo(car3yellowdistance, car3yellow));
            cars.Add(new CarInfo(car4greendistance, car4green));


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
                // Example: with three cars ahead of player2real at larger distances, the count
                // drops from 6 to 4 before the match, and the text is "Pos : 4".
                if (car.Car == player2real)
                {

                    // If player2real is absent from the list, the count ends at 0 and no text is
                    // shown.
                    p2position.text = "Pos : " + positionP2;
                    StartCoroutine(resetback2());

                    break;
                }

                // this takes away from the count until it finds the player's car
                // in the list
                positionP2 = positionP2 - 1;


            }
        }
    }

    /// <summary>
    /// Ties keep insertion order, with player1 first and player2real second.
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
