using UnityEngine;

public class diesurvival : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	/// <summary>
	/// Survival version of the death trigger; it sets the flag that GameManagerSurvival reads.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player")
			GameManagerSurvival.checkalive = false;
	}
}
