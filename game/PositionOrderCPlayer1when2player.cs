using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Six-car version for player 1. player2 is read in Update but is not added to the ranked list.
/// </summary>
public class PositionOrderCPlayer1when2player : MonoBehaviour

{

    /// <summary>
    /// This text stays enabled only for the two seconds after a trigger.
    /// </summary>
    public Text p1position;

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

    public int reset;
    //int for position ,this is used to be called in the text in p1position = "Pos: "  ,this is the values
    //caculated and given by the int out o the script
    public int positionP1;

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
    /// After the wait, positionP1 is always 1.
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

        // These four cars must carry AIcar, and the player objects must carry PlayerCar.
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

        // Only the "player1" tag starts a ranking.
        if (collider.tag == "player1")
        {
            // this is the meat of the values given to the 6 cars/players
            List<CarInfo> cars =
                new List<CarInfo>();

            //tis calls all six cars to a list to be distantce compared 
            // it is important to double check distance variable names ,
            // player also must be called by gameobject and player1/player2/player2real ,player2 is for cars and has aicar scrip
            // player2real is the script for the player2 when two playuers are in the game
            cars.Add(new CarInfo(player1distance, player1));
            // With player2 left out, the count is 6, so positions run from 1 to 6.
            cars.Add(new CarInfo(player2realdistance, player2real));
            cars.Add(new CarInfo(car1golddistance, car1gold));            
            cars.Add(new CarInfo(car2purpledistance, car2purple));            
            cars.Add(new CarInfo(car3yellowdistance, car3yellow));           
            cars.Add(new CarInfo(car4greendistance, car4green));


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
                // Example: if player 1 has the smallest distance of all six, it is first in the
                // list and gets 6; with the largest it is last and gets 1.
                if (car.Car == player1)
                {

                    // Larger distance means a better position, because the sort is ascending and
                    // the count runs down from 6.
                    p1position.text = "Pos : " + positionP1;
                    StartCoroutine(resetback());

                    break;
                }

                // this takes away from the count until it finds the player's car
                // in the list
                positionP1 = positionP1 - 1;


            }
        }
    }

    /// <summary>
    /// OrderBy is stable, so on equal distances player1, added first, comes earlier in the list and
    /// gets the higher number.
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
