using UnityEngine;

public class play : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1"))
		{
			// An unset unlock level reads as 0, so it falls back to scene 1.
			if(PlayerPrefs.GetInt("level") == 0)  //play the first level
				Application.LoadLevel(1);
			else
				Application.LoadLevel(PlayerPrefs.GetInt("level")); //play the last unlocked level
		}
	}
}
