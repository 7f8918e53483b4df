using UnityEngine;

public class gobackmenusurvival : MonoBehaviour {
	public Texture2D pressedgoback;
	public Texture2D nonpressedgoback;
	public AudioClip click;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressedgoback;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressedgoback;
		audio.PlayOneShot(click,1);
		// Raises the survival manager's flag so its overlay covers the screen while the menu
		// loads.
		GameManagerSurvival.loading = true;
		Application.LoadLevel(0);
	}
}
