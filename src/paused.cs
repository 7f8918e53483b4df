using UnityEngine;

public class paused : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		// Clears the flag; pause.Update then hides the menu and restores time.
		if(Input.GetButtonDown("Fire1"))
			pause.ispaused = false;
	}
}
