using UnityEngine;

public class bestscore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Read again every frame, so a new best score shows as soon as it is saved.
		guiText.text = ("Best Score: " + PlayerPrefs.GetInt("bestscore"));
	}
}
