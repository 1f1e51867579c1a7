/*
 * Opens a web page in the system browser when this object's collider is clicked, choosing the page
 * by the selected value.
 */
using UnityEngine;

public class LinkstoWebPages : MonoBehaviour 
{
	/// <summary>
	/// Each value from 1 to 5 opens one page. Any other value, including the default 0, does
	/// nothing on click.
	/// </summary>
	public int selected;
	void OnMouseDown()
	{
		if(selected == 1)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game&hl=en_GB");
		}
		if(selected == 2)
		{
			Application.OpenURL("https://www.facebook.com/groups/examplegroupone/");
		}
		if(selected == 3)
		{
			Application.OpenURL("http://www.league-one.example/");
		}
		if(selected == 4)
		{
			Application.OpenURL("http://www.league-two.example/Portal/news.php");
		}
		if(selected == 5)
		{
			Application.OpenURL("https://www.facebook.com/groups/examplegrouptwo/");
		}
	}

}
