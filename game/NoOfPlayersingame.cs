/*
 * Sets up the race scene for one or two players, using the noofplayers value saved by the menu.
 * Start reads the value once. Update then, every frame, enables one player mode's car, HUD text,
 * camera switch and touch controls and disables the other mode's. With one player, the second
 * car's AI object is shown in place of the human car, along with the oneplayer controls. With two
 * players, both players' left, right and brake controls are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoOfPlayersingame : MonoBehaviour
{
	public GameObject player2car;
	public GameObject player2ai;
	public Text lapdisplay;
	public Text positiondisplay;
	public GameObject players1left;
	public GameObject players1right;
	public GameObject players2left;
	public GameObject players2right;
	public GameObject players2brake;
	public GameObject oneplayerleft;
	public GameObject oneplayerright;
	public GameObject players1;
	public GameObject players2;
	public GameObject changecamera;
	public GUITexture player2brake;
	public GUITexture player1left;
	public GUITexture player1right;
	public float players;
	
	// Use this for initialization
	void Start () {
        // A missing key gives 0, which matches neither branch, so the scene stays as placed.
        players = PlayerPrefs.GetFloat("noofplayers");
	}
	
	// Update is called once per frame
	void Update () {
		// One player hides the lap and position text, shows changecamera, and swaps the per-player
		// left, right and brake controls for the oneplayer pair.
		if(players == 1)
		{
				lapdisplay.enabled = false;
				positiondisplay.enabled = false;
				players1.SetActive(true);
			    players2.SetActive(false);
			    player2car.SetActive(false);
			    player2ai.SetActive(true);
			    changecamera.SetActive(true);
			    players1left.SetActive(false);
			    players1right.SetActive(false);
			players2left.SetActive (false);
			
			players2right.SetActive (false);
			
			players2brake.SetActive (false);
			
			player2brake.active = false;
			
			player1left.active = false;
			
			player1right.active = false;
			
			oneplayerleft.SetActive (true);
			
			oneplayerright.SetActive (true);
		}
		// Two players reverse the one-player choices: player2car replaces player2ai, changecamera
		// is hidden and each per-player control and texture is shown.
		if(players == 2)
		{
				lapdisplay.enabled = true;
			    players1.SetActive(false);
			    players2.SetActive(true);
			    player2car.SetActive(true);
			    player2ai.SetActive(false);
			    changecamera.SetActive(false);
			    players1left.SetActive(true);
			    players1right.SetActive(true);
			    players2left.SetActive (true);
			
			    players2right.SetActive (true);
			
			    players2brake.SetActive (true);
			oneplayerleft.SetActive (false);
			
			oneplayerright.SetActive (false);
			
			player2brake.active = true;
			
			player1left.active = true;
			
			player1right.active = true;
		}
	}
}
