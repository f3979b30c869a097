using UnityEngine;

public class rotate_me : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
    }
	
	// Update is called once per frame
	void Update () {

        // Turns about x by a fixed amount per frame, so the speed follows the frame rate. An unset
        // key gives 0.
        transform.Rotate(PlayerPrefs.GetFloat("Rotatespeed"), 0, 0);
    }
}
