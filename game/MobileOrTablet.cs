/*
 * Switches player one's steering and brake controls between two layouts, based on the controls
 * value saved in PlayerPrefs. The value is read once in Start. Every Update then enables one set
 * of objects and GUI textures and disables the other.
 */
using UnityEngine;

public class MobileOrTablet : MonoBehaviour 
{
	public float mobtab;
	public GameObject player1left;
	public GameObject player1right;
	public GameObject player1brake;
	public GameObject player1leftmobile;
	public GameObject player1rightmobile;
	public GameObject player1brakemobile;
	public GUITexture player1brakeT;
	public GUITexture player1leftT;
	public GUITexture player1rightT;
	public GUITexture player1leftM;
	public GUITexture player1rightM;


	void Start () 
	{
		// GetFloat gives 0 for a missing key, and 0 matches neither branch in Update, so every
		// object keeps its scene state.
		mobtab = PlayerPrefs.GetFloat("controls");
	}
	
	
	public void Update () 
	{
		// Layout 1 enables the left, right and brake objects with their three textures. Layout 2
		// enables the mobile objects, but turns on only their left and right textures.
		if(mobtab == 1)
		{
			player1left.SetActive (true);
			player1right.SetActive (true);
			player1brake.SetActive (true);
			player1leftmobile.SetActive (false);
			player1rightmobile.SetActive (false);
			player1brakemobile.SetActive (false);
			player1brakeT.active = true;
			player1leftT.active = true;
			player1rightT.active = true;
			player1leftM.active = false;
			player1rightM.active = false;
		}
		if(mobtab == 2)
		{
			player1left.SetActive (false);
			player1right.SetActive (false);
			player1brake.SetActive (false);
			player1leftmobile.SetActive (true);
			player1rightmobile.SetActive (true);
			player1brakemobile.SetActive (true);
			player1brakeT.active = false;
			player1leftT.active = false;
			player1rightT.active = false;
			player1leftM.active = true;
			player1rightM.active = true;
		}
	}
}
