using UnityEngine;

public class gobackmenu : MonoBehaviour {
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
				// Only the level manager's flag is raised, so the overlay appears only in level
				// scenes.
				GameManager.loading = true;
				Application.LoadLevel(0);
	}
}
