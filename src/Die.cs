using UnityEngine;

public class Die : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any trigger tagged "Player" ends the timed level; GameManager reads the flag on its next
	/// frame.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player")
			GameManager.checkalive = false;
	}
}
