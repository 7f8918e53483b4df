/*
 * Level-select button that stays locked until stored progress in "level" reaches its gotolevel,
 * and loads that scene on release.
 */
using UnityEngine;

public class levelmanager : MonoBehaviour {
	public Texture2D pressedbutton;
	public Texture2D nonpressedbutton ;
	public Texture2D locked;
	public AudioClip click;
	public int gotolevel;
	private bool levelislock;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("unlocked") == 1)
			PlayerPrefs.SetInt("level",20);
		
		print (PlayerPrefs.GetInt("level"));
		
		// GetInt returns 0 when the key is absent, so a new player starts with level 1 open.
		if(PlayerPrefs.GetInt("level") == 0)
				PlayerPrefs.SetInt("level",1);
	}
	
	// Update is called once per frame
	void Update () {
		// With progress 3 and gotolevel 5, the button shows the locked texture every frame and
		// ignores release.
		if(PlayerPrefs.GetInt("level") >=gotolevel)
			levelislock = false;
		else
		{
			guiTexture.texture = locked;
			levelislock = true;
		}
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressedbutton;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressedbutton;
		if(!levelislock)
		{
			audio.PlayOneShot(click,1);
			GameManager.loading = true;
			level.loading = true;
			Application.LoadLevel(gotolevel);
		}
	}
}
