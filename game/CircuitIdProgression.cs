/*
 * Drives the pre-race message and the end-of-race sequence for one circuit of a career ladder,
 * chosen by circuitid. Each frame, Update reads the player car's distance and the leader flag from
 * two other components. While distance is zero or less, it starts a 5-second start message. In the
 * first frame that distance equals 102, it starts one win or loss coroutine. Each finish coroutine
 * shows a result line, waits, swaps the race objects for the advert, waits a further 29 or 30
 * seconds, and loads the next scene. Wins on circuits 5 to 10 also add one to a win count stored
 * in PlayerPrefs, which Start loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Timers;
public class CircuitIdProgression : MonoBehaviour
{
    public Text endofracetext;
	public GUIText adverttimeleft;
	/// <summary>
	/// Selects which start message and finish pair Update uses: 1 to 10 or 323. Any other value
	/// starts nothing.
	/// </summary>
	public int circuitid;
	/// <summary>
	/// Seconds shown in the advert label. It starts equal to random, and each finish coroutine
	/// formats it with one decimal place and then subtracts the frame time modulo 60 from it once.
	/// </summary>
	public float adverttime;
	public GameObject CarCollection;
	public GameObject playercar;
	public GameObject positions;
	public GameObject canvas;
	public GameObject fireworks;
	public GameObject fakegui;
	public GameObject advert;
	/// <summary>
	/// Copied each frame from PlayerCarBanger. Zero or less counts as before the start, and exactly
	/// 102 counts as the finish.
	/// </summary>
	public int distance;
	/// <summary>
	/// Copied each frame from PositionOrderCBangers1player.first. At the finish, true picks the win
	/// sequence and false the loss sequence for circuits 1 to 10.
	/// </summary>
	public bool leader;
	/// <summary>
	/// Whole number of seconds that finish sequences wait on the advert before loading a scene.
	/// Start sets it with the integer overload of Random.Range(29, 31), whose upper bound is
	/// exclusive, so it is 29 or 30.
	/// </summary>
	public float random;
	/// <summary>
	/// Gates the start messages. Each racestart coroutine clears it only when its 5-second wait
	/// ends.
	/// </summary>
	public bool showonce = true;
	/// <summary>
	/// Set in the first frame with distance 102, so that only that frame starts a finish sequence.
	/// </summary>
	bool finished;

    /// <summary>
    /// Per-title win counts. Each ...A holds the count loaded in Start, each ...Key is its
    /// PlayerPrefs key, and each ...B is added to it when saving. Every ...B stays 0, so the stored
    /// value equals the incremented count.
    /// </summary>
    public int EuropeanA;
    string EuropeanKey = "European";
    int EuropeanB = 0;

    public int BritishA;
    string BritishKey = "British";
    int BritishB = 0;

    public int UkA;
    string UkKey = "Uk";
    int UkB = 0;

    public int Fig8A;
    string Fig8Key = "Fig8";
    int Fig8B = 0;

    public int WorldA;
    string WorldKey = "World";
    int WorldB = 0;

    public int NationalA;
    string NationalKey = "National";
    int NationalB = 0;

    void Start()
	{
        // Missing keys read as the default 0, so with nothing saved every title count starts at
        // zero.
        EuropeanA = PlayerPrefs.GetInt(EuropeanKey, 0);
        BritishA = PlayerPrefs.GetInt(BritishKey, 0);
        UkA = PlayerPrefs.GetInt(UkKey, 0);
        Fig8A = PlayerPrefs.GetInt(Fig8Key, 0);
        WorldA = PlayerPrefs.GetInt(WorldKey, 0);
        NationalA = PlayerPrefs.GetInt(NationalKey, 0);

		random = Random.Range(29, 31);
		// The label starts at the same whole number as the wait. With random 30, the advert reads
		// "Closing in 30.0" and the scene loads 30 seconds later.
		adverttime = random;
	}
	/// <summary>
	/// Start message for circuit 323. Update starts it without checking leader.
	/// </summary>
	IEnumerator racestart323()
	{
		
		endofracetext.text = "10 Lap Race So Lets Get Racing!";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	/// <summary>
	/// Start messages for circuits 1 to 10 share one shape: set the text, wait 5 seconds, clear it,
	/// then clear showonce so Update stops starting them.
	/// </summary>
	IEnumerator racestart1()
	{
		
		endofracetext.text = "Your Starting Off White. Win The Race To Progress.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart2()
	{
		
		endofracetext.text = "Win The Race To Get To Blue.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart3()
	{
		
		endofracetext.text = "Keep Going! Red If You Win This.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart4()
	{
		
		endofracetext.text = "Superstar Is On The Cards.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart5()
	{
		
		endofracetext.text = "European Title 2015 Race.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart6()
	{
		
		endofracetext.text = "British Championship Race.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart7()
	{
		
		endofracetext.text = "UK Open Race.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart8()
	{
		
		endofracetext.text = "Figure Of Eight World Championship.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;
	}
	IEnumerator racestart9()
	{
		
		endofracetext.text = "World Championship 2015";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;

	}
	IEnumerator racestart10()
	{
		
		endofracetext.text = "National Points Champions Race.";
		yield return new WaitForSeconds(5);
		endofracetext.text = "";
		showonce = false;

	}


	/// <summary>
	/// Finish sequences share this order: the result text, an 8-second wait, CarCollection hidden,
	/// the advert label set and the advert shown while canvas and fakegui are hidden, then the
	/// random wait before the scene load.
	/// </summary>
	IEnumerator winnertrack1()
	{
		endofracetext.text = "Congratulations Your Up To Yellow.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		// The text is set once here and not refreshed during the wait that follows.
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		// Application.LoadLevel replaces the current scene, which destroys this component and ends
		// its coroutines.
		Application.LoadLevel("yellowtoprace");
	}
	/// <summary>
	/// A loss on circuit 1 loads the main menu scene instead of another race scene.
	/// </summary>
	IEnumerator loosertrack1()
	{
		endofracetext.text = "Better Luck Next Time.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("MainMenuBanger");
	}
	/// <summary>
	/// Circuits 2 to 4 follow the pattern of circuit 1, and only the texts and scene names differ.
	/// A win loads bluetoprace, redtoprace or superstartoprace, and a loss loads whitetoprace,
	/// yellowtoprace or bluetoprace.
	/// </summary>
	IEnumerator winnertrack2()
	{
		endofracetext.text = "Congratulations You Are Now Blue.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("bluetoprace");
	}
	IEnumerator loosertrack2()
	{
		endofracetext.text = "Unlucky Back To White.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("whitetoprace");
	}
	IEnumerator winnertrack3()
	{
		endofracetext.text = "Well Done, Your Flying, On To Red Now.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("redtoprace");
	}
	IEnumerator loosertrack3()
	{
		endofracetext.text = "Unlucky Back To Yellow.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("yellowtoprace");
	}
	IEnumerator winnertrack4()
	{
		endofracetext.text = "You've Just Become A Superstar!";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("superstartoprace");
	}
	IEnumerator loosertrack4()
	{
		endofracetext.text = "Back Down To Blue";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("bluetoprace");
	
	}
	/// <summary>
	/// Title wins on circuits 5 to 10 also turn on fireworks before the 8-second wait. After the
	/// advert wait, they add one to their title count and save it just before LoadLevel, so a scene
	/// left earlier records nothing.
	/// </summary>
	IEnumerator winnertrack5()
	{
		endofracetext.text = "You Are The European Champion!";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        // Example: with 2 European wins stored, Start loaded 2, this line makes 3, and 0 + 3 = 3
        // is written under the European key.
        EuropeanA = EuropeanA + 1;
        PlayerPrefs.SetInt(EuropeanKey, EuropeanB + EuropeanA);
        // PlayerPrefs.Save writes the preferences to storage at once, rather than leaving it to
        // application quit.
        PlayerPrefs.Save();
        Application.LoadLevel("eurotoprace");
	}
	IEnumerator loosertrack5()
	{
		endofracetext.text = "Unlucky Back To Red";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        // Loss sequences on circuits 5 to 10 change no count. Save here only writes what is
        // already set.
        PlayerPrefs.Save();
        Application.LoadLevel("redtoprace");
	}
	IEnumerator winnertrack6()
	{

		endofracetext.text = "You Are Crowned British Champion!";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        // Same increment and save as the European win, here for the British key, before loading
        // britishtoprace.
        BritishA = BritishA + 1;
        PlayerPrefs.SetInt(BritishKey, BritishB + BritishA);
        PlayerPrefs.Save();
        Application.LoadLevel("britishtoprace");
	}
	IEnumerator loosertrack6()
	{
		endofracetext.text = "Back To The European!";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        PlayerPrefs.Save();
        Application.LoadLevel("superstartoprace");
	}
	IEnumerator winnertrack7()
	{

		endofracetext.text = "You Are The UK Open Champion.";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        UkA = UkA + 1;
        PlayerPrefs.SetInt(UkKey, UkB + UkA);
        PlayerPrefs.Save();
        // A UK Open win loads fig8world, the same scene that loosertrack9 loads.
        Application.LoadLevel("fig8world");
	}
	IEnumerator loosertrack7()
	{
		endofracetext.text = "Back Down To The British.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        PlayerPrefs.Save();
        Application.LoadLevel("eurotoprace");
	}
	IEnumerator winnertrack8()
	{

		endofracetext.text = "Figure Of 8 World Champion!";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        // A Figure of 8 win is counted under the Fig8 key and then loads goldtoprace, the scene
        // loosertrack10 also loads.
        Fig8A = Fig8A + 1;
        PlayerPrefs.SetInt(Fig8Key, Fig8B + Fig8A);
        PlayerPrefs.Save();
        Application.LoadLevel("goldtoprace");
	}
	IEnumerator loosertrack8()
	{
		endofracetext.text = "Another Crack At The UK Open.";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        PlayerPrefs.Save();
        Application.LoadLevel("britishtoprace");
	}
	IEnumerator winnertrack9()
	{

		endofracetext.text = "World Champion 2015!!!!";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        // A World win is counted under the World key and then loads nationaltoprace.
        WorldA = WorldA + 1;
        PlayerPrefs.SetInt(WorldKey, WorldB + WorldA);
        PlayerPrefs.Save();
        Application.LoadLevel("nationaltoprace");
	}
	IEnumerator loosertrack9()
	{
		endofracetext.text = "Arrggh Back To The Figure Of 8";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        PlayerPrefs.Save();
        Application.LoadLevel("fig8world");
	}
	IEnumerator winnertrack10()
	{
		endofracetext.text = "National Points Champion";
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        NationalA = NationalA + 1;
        PlayerPrefs.SetInt(NationalKey, NationalB + NationalA);
        PlayerPrefs.Save();
        // The National win, the last title in the chain, loads welldonescene rather than another
        // race scene.
        Application.LoadLevel("welldonescene");
	}
	IEnumerator loosertrack10()
	{
		endofracetext.text = "Unlucky, Back Down You Go";
		yield return new WaitForSeconds(8);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
        yield return new WaitForSeconds(random);
        PlayerPrefs.Save();
        Application.LoadLevel("goldtoprace");
	}
	/// <summary>
	/// Circuit 323 uses the same text and main menu scene for both outcomes, and it waits 15
	/// seconds instead of 8 before the advert. Update starts this one for circuit 323 whatever
	/// leader holds.
	/// </summary>
	IEnumerator winnertrack323()
	{
		endofracetext.text = "Race Over, Waiting For Others To Finish.";
		yield return new WaitForSeconds(15);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("MainMenuBanger");
	}
	IEnumerator loosertrack323()
	{
		endofracetext.text = "Race Over, Waiting For Others To Finish.";
		yield return new WaitForSeconds(15);
		CarCollection.SetActive(false);
		adverttimeleft.text = "Closing in " + adverttime.ToString("f1");
		adverttime -= Time.deltaTime % 60f;
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(random);
		Application.LoadLevel("MainMenuBanger");

	}
    /// <summary>
    /// Runs every frame. Both GetComponent lookups must find their components, or reading distance
    /// or first throws a NullReferenceException.
    /// </summary>
    void Update()
    {
		distance = playercar.GetComponent<PlayerCarBanger> ().distance;
		leader = positions.GetComponent<PositionOrderCBangers1player> ().first;
		// Requires leader false as well as distance zero or less. The circuit 323 check below
		// skips the leader test.
		if (circuitid == 1 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart1());
		}
		if (circuitid == 2 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart2());
		}
		if (circuitid == 3 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart3());
		}
		if (circuitid == 4 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart4());
		}	
		if (circuitid == 5 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart5());
		}
		if (circuitid == 6 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart6());
		}
		if (circuitid == 7 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart7());
		}
		if (circuitid == 8 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart8());
		}	
		if (circuitid == 9 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart9());
		}
		if (circuitid == 10 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart10());
		}
		if (circuitid == 323 && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart323());
		}

		// Finish branches fire only in the first frame that distance equals exactly 102. For circuits
		// 1 to 10, leader then decides between the win and loss sequence.
		if (finished)
			return;
		// Reassigned each frame until it first becomes true. After that, the return above stops
		// every finish check, though the start-message checks above still run.
		finished = distance == 102;
		// Circuit 323 gets one sequence whatever leader holds.
		if (circuitid == 323 && distance == 102)
		{
			StartCoroutine(winnertrack323());
		}
			// leader is read in this same frame, so the position at the moment distance reaches
			// 102 decides between win and loss.
			if (circuitid == 1 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack1());
		}
			if (circuitid == 1 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack1());
		}
			if (circuitid == 2 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack2());
		}
			if (circuitid == 2 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack2());
		}
			if (circuitid == 3 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack3());
		}
			if (circuitid == 3 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack3());
		}
			if (circuitid == 4 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack4());
		}
			if (circuitid == 4 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack4());
		}
			if (circuitid == 5 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack5());
		}
			if (circuitid == 5 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack5());
		}
			if (circuitid == 6 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack6());
		}
			if (circuitid == 6 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack6());
		}
			if (circuitid == 7 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack7());
		}
			if (circuitid == 7 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack7());
		}
			if (circuitid == 8 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack8());
		}
			if (circuitid == 8 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack8());
		}
			if (circuitid == 9 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack9());
		}
			if (circuitid == 9 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack9());
		}
			if (circuitid == 10 && leader == true && distance == 102) 
		{
			StartCoroutine(winnertrack10());
		}
			if (circuitid == 10 && leader == false && distance == 102) 
		{
			StartCoroutine(loosertrack10());
		}

    }

}
