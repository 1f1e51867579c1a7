/*
 * Switches the main menu between two control layouts, stored as the float PlayerPrefs value
 * "controls". Start resets it to 0, so Update, which rereads it each frame, changes nothing until
 * mobile or tablet writes 2 or 1. Both layouts show the track textures, the career mode objects,
 * the main menu and the device buttons, and both hide onlinelogos. They differ only in the hint
 * text. mobile and tablet also store a matching "camera" value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controls : MonoBehaviour 
{
	public Text mainmenutext;
	public Text mainmenutext1;
	public float Cameranumber = 1;
	public float controls = 1;
	public GameObject careermodebutton;
	public GameObject onlinelogos;
	public GameObject mobilebutton;
	public GameObject tabletbutton;
	public GameObject mainmenu;
	public GUITexture track1;
	public GUITexture track2;
	public GUITexture track3;
	public GUITexture track4;
	public GUITexture track5;
	public GUITexture careermode;
	// Use this for initialization
	void Start () 
	{
		controls = 0;
		PlayerPrefs.SetFloat ("controls",controls);

	}
public void Update()
{
	controls = PlayerPrefs.GetFloat ("controls");
	// Exact float comparison works here because this class only ever writes the whole values 0, 1
	// and 2.
	if(controls == 1)
		{
		track1.active = true;
		track2.active = true;
		track3.active = true;
		track4.active = true;
		track5.active = true;
		careermode.active=true;
		onlinelogos.SetActive(false);
		careermodebutton.SetActive (true);
		mainmenu.SetActive(true);
		mobilebutton.SetActive(true);
		tabletbutton.SetActive(true);	
		mainmenutext.text = "";
		mainmenutext1.text = "Pick A Track or Select Career Mode";
		}
	// Layout 2 is written by mobile, and its text adds the brake hint.
	if(controls == 2)
		{
		track1.active = true;
		track2.active = true;
		track3.active = true;
		track4.active = true;
		track5.active = true;
		mainmenu.SetActive(true);
		careermode.active=true;
		onlinelogos.SetActive(false);
		careermodebutton.SetActive (true);
		mobilebutton.SetActive(true);
		tabletbutton.SetActive(true);	
		mainmenutext.text = "";
		mainmenutext1.text = "Middle Of Screen Is Brake, Pick A Track or Select Career Mode";
		}
}
	public void mobile ()
	{
		controls = 2;
		PlayerPrefs.SetFloat ("controls", controls);
		Cameranumber = 2;
		PlayerPrefs.SetFloat ("camera", Cameranumber);
	}

	public void tablet ()
	{
		controls = 1;
		PlayerPrefs.SetFloat ("controls", controls);
		Cameranumber = 1;
		PlayerPrefs.SetFloat ("camera", Cameranumber);
	}
}
