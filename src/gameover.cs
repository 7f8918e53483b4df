using UnityEngine;

public class gameover : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		if(Input.GetButtonDown("Fire1"))
			{
				GameManager.loading = true;
				GameManagerSurvival.loading = true;
				// Reloads the current scene, which restarts either mode; each manager's Start
				// clears its loading flag.
				Application.LoadLevel(Application.loadedLevel);
			}
	}
}
