/*
 * Menu button that loads the "survival" scene by name on release; setting loading2 makes OnGUI
 * cover the screen with texture2 while it loads.
 */
using UnityEngine;

public class survivalbutton : MonoBehaviour {
	public Texture2D pressedsurvival;
	public Texture2D nonpressedsurvival;
	public AudioClip click;
	public Texture2D texture2;
	public bool loading2;
	// Use this for initialization
	void Start () {
		// Reset in Start so the cover only appears after a press.
		loading2 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressedsurvival;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressedsurvival;
		audio.PlayOneShot(click,1);
		loading2 = true;
		Application.LoadLevel("survival");
	}
	
	public void OnGUI() {
		if(loading2==true)
    		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture2);
	}
}
