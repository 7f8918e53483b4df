using UnityEngine;

public class completed : MonoBehaviour {

	public int nextlevel;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
		// Acts only if Fire1 went down in this same frame.
		if(Input.GetButtonDown("Fire1"))
			{
				GameManager.loading = true;
				Application.LoadLevel(nextlevel);
			}
	}
}
