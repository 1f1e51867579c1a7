/*
 * Restart replaces the current scene with the one named MainMenuHover.
 */
using UnityEngine;

public class MainMenuButtonHover : MonoBehaviour {
	
	public void Restart()
	{
		Application.LoadLevel ("MainMenuHover");
	}
}
