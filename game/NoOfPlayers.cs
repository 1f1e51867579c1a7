/*
 * Drives the main menu from a player count stored in PlayerPrefs under noofplayers. Start resets
 * the count to 0, and player1 and player2 write 1 or 2. Update reads the count back every frame
 * and shows the matching state: the player-count prompt, a mobile or tablet question, or the track
 * list. Picking two players also saves controls and camera as 1 for later scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoOfPlayers : MonoBehaviour
{
	public Text mainmenutext;
	public Text leaguetext;
	public GUITexture careermode;
	public GUITexture track1;
	public GUITexture track2;
	public GUITexture track3;
	public GUITexture track4;
	public GUITexture track5;
	public GUITexture bangerlogo;
	public GameObject careermodebutton;
	public GameObject menubuttons;
	public GameObject online;
	public GameObject mobilebutton;
	public GameObject tabletbutton;
	public float buttonpressed;
	public float Cameranumber = 1;
	public float controls = 1;
	
	void Start () 
	{
		// Clearing the stored count here means each load of this menu begins at the player-count
		// prompt.
		buttonpressed = 0;
		PlayerPrefs.SetFloat("noofplayers", buttonpressed);
	}
	
	
	public void Update () 
	{
        // The field is overwritten from PlayerPrefs each frame, so the stored value, not the
        // field, decides which state is shown.
        buttonpressed = PlayerPrefs.GetFloat("noofplayers");
		if(buttonpressed == 0)
		{
			leaguetext.text = "Click one of the above logos to visit Stockcar Online Leagues.";
			careermode.active = false;
			careermodebutton.SetActive(false);
			mainmenutext.text = "          How Many Players?";
		}
		// One player leaves the track textures alone and shows the mobile and tablet buttons
		// instead.
		if(buttonpressed == 1)
		{
			leaguetext.text = "";
			mobilebutton.SetActive(true);
			tabletbutton.SetActive(true);
			bangerlogo.active = false;
			mainmenutext.text = "                                                                              Are you on Mobile or Tablet?";
		}
		if(buttonpressed == 2)
		{
			// MobileOrTablet reads this controls key, so saving 1 makes it use its first layout.
			controls = 1;
			PlayerPrefs.SetFloat ("controls", controls);
			Cameranumber = 1;
			PlayerPrefs.SetFloat ("camera", Cameranumber);
			menubuttons.active = true;
			online.SetActive(false);
			leaguetext.text = "";
			mobilebutton.SetActive(false);
			tabletbutton.SetActive(false);
			careermode.active = false;
			careermodebutton.SetActive(false);
			bangerlogo.active = false;
			track1.active = true;
			track2.active = true;
			track3.active = true;
			track4.active = true;
			track5.active = true;
			mainmenutext.text = "Pick A Track";
		}
	}
	
	
	
	/// <summary>
	/// Writing 1 makes the next Update show the mobile or tablet question.
	/// </summary>
	public void player1()
	{
		buttonpressed = 1;
        PlayerPrefs.SetFloat("noofplayers", buttonpressed);
	}
	
	/// <summary>
	/// Writing 2 makes the next Update save the defaults and show the five tracks.
	/// </summary>
	public void player2()
	{
		buttonpressed = 2;
        PlayerPrefs.SetFloat("noofplayers", buttonpressed);
	}
}
