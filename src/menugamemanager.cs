using UnityEngine;

public class menugamemanager : MonoBehaviour {
	public int rotatespeed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins the menu decoration; a negative speed turns it the other way.
		transform.Rotate(0 , 0 , rotatespeed * Time.deltaTime);
	}
}
