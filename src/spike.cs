using UnityEngine;

public class spike : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any collision, with any object, ends the timed level.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision){
		GameManager.checkalive = false;
	}
}
