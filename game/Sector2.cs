/*
 * Records on the Laps component of Finishline that a tagged car has entered this second-sector
 * trigger; player1 and player2 are stored as car5 and car6.
 */
using UnityEngine;

//holt script explained in sector1// sector 2
   
public class Sector2 : MonoBehaviour
{
   
    Laps Laps;
   public GameObject Finishline;



    // Use this for initialization
    void Start()
    {

        // This looks up Laps on this object, but the writes below all go to the Laps on Finishline
        // instead.
        Laps = gameObject.GetComponent<Laps>();
      

    }

    void OnTriggerEnter(Collider other)
    {
        // Each tag is tested on its own; any other tag changes nothing, and no finish-line flag is
        // cleared here.
        if (other.gameObject.tag == "car1")
        {

            Finishline.gameObject.GetComponent<Laps>().car1sector2 = true;
           
            
        }


        if (other.gameObject.tag == "car2")
        {
            Finishline.gameObject.GetComponent<Laps>().car2sector2 = true;
            
        }

        if (other.gameObject.tag == "car3")
        {
            Finishline.gameObject.GetComponent<Laps>().car3sector2 = true;
           
        }


        if (other.gameObject.tag == "car4")
        {
            Finishline.gameObject.GetComponent<Laps>().car4sector2 = true;
                  
        }


        if (other.gameObject.tag == "player1")
        {
            Finishline.gameObject.GetComponent<Laps>().car5sector2 = true;
          
        }

        if (other.gameObject.tag == "player2")
        {
            Finishline.gameObject.GetComponent<Laps>().car6sector2 = true;
            
        }
    }
}
