/*
 * Pause button for timed levels; its Update reapplies the static ispaused state every frame, and
 * once the game has started it sets timeScale back to 1 after GameManager freezes it.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public static bool ispaused ;
	public Texture2D pressedpause;
	public Texture2D nonpressedpause;
	public GameObject pausemenu;
	public AudioClip click;
	// Use this for initialization
	void Start () {
		ispaused = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(ispaused == true)
			paused();
		else if ( GameManager.start == true )
			continued();
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressedpause;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressedpause;
		audio.PlayOneShot(click,1);
		if(ispaused == true)
			ispaused = false;
		else if ( GameManager.start == true )
			ispaused = true;
	}
	
	public void paused () {
		pausemenu.SetActive(true);
		Time.timeScale = 0;
		
	}
	
	public void continued () {
		pausemenu.SetActive(false);
		Time.timeScale = 1;
		
	}
}
