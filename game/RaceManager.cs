using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This component has no behaviour. Adding it to an object has no effect.
/// </summary>
public class RaceManager : MonoBehaviour {

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
