using UnityEngine;

public class pausedsurvival : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		// Clears the flag; pausesurvival.Update then resumes the game.
		if(Input.GetButtonDown("Fire1"))
			pausesurvival.pause = false;
	}
}
