/*
 * Button that loads the "levelmenu" scene on release and, through the loading3 flag, covers the
 * screen with texture3 while it loads.
 */
using UnityEngine;

public class normalbutton : MonoBehaviour {
	public Texture2D pressednormall;
	public Texture2D nonpressednormal;
	public AudioClip click;
	public bool loading3;
	public Texture2D texture3;
	// Use this for initialization
	void Start () {
		// Cleared in Start so the cover only shows after a press.
		loading3 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseUp () {
		guiTexture.texture = nonpressednormal;
		audio.PlayOneShot(click,1);
		loading3 = true;
		Application.LoadLevel("levelmenu");
	}

	void OnMouseDown () {
		guiTexture.texture = pressednormall;
	}
	
	public void OnGUI() {
		if(loading3==true)
    		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture3);
	}
}
