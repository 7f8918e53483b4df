using UnityEngine;

public class playsurvival : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1"))
		{
			// Until any level is unlocked, the survival button plays scene 1 instead.
			if(PlayerPrefs.GetInt("level") == 0)  //play the first level
				Application.LoadLevel(1);
			else
				Application.LoadLevel("survival");
		}
	}
}
