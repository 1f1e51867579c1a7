using UnityEngine;



/// <summary>
/// Sets a fixed 400 by 240 fullscreen resolution once, at start, whatever the display size is.
/// </summary>
public class ScreenResoultion : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        /* It forces the screen resolution to 400x240 in full screen
        */
        Screen.SetResolution(400, 240, true);
    }



    // Update is called once per frame
    void Update()
    {

    }
}
