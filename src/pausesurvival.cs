/*
 * Pause button for survival mode: Update shows the pause menu and freezes time while pause is set,
 * and otherwise restores time once the game has started. The paused-menu item clears the flag.
 */
using UnityEngine;

public class pausesurvival : MonoBehaviour {
	public static bool pause ;
	public Texture2D pressedpause;
	public Texture2D nonpressedpause;
	public GameObject pausemenu;
	public AudioClip click;
	// Use this for initialization
	void Start () {
		pause = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	if(pause == true)
			paused();
		else if ( GameManagerSurvival.start == true )
			continued();
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressedpause;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressedpause;
		audio.PlayOneShot(click,1);
		// Unlike the timed-level button, this toggle works before start too.
		if(pause == true)
			pause = false;
		else
			pause = true;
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
