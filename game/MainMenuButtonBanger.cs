/*
 * As soon as the object wakes, shows the advert object, hides canvas and fakegui and mutes all
 * audio for three seconds. It then restores the volume and loads MainMenuBanger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenuButtonBanger : MonoBehaviour {
	public GameObject canvas;
	public GameObject fakegui;
	public GameObject advert;
	void Awake () {   
		AudioListener.volume = 0;
		StartCoroutine(mainmenu());
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator mainmenu()
	{
		advert.SetActive(true);
		canvas.SetActive(false);
		fakegui.SetActive(false);
		yield return new WaitForSeconds(3);
		// Volume goes back to 1 only here, just before the scene load.
		AudioListener.volume = 1;
		Application.LoadLevel ("MainMenuBanger");
	}
}
