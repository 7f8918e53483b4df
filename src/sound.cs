using UnityEngine;
using System.Collections;

/// <summary>
/// The mute toggle. Muting also freezes the game by setting timeScale to 0.
/// </summary>
public class sound : MonoBehaviour {
	public bool ismuted ;
	public Texture2D pressedsound;
	public Texture2D nonpressedsound;
	public Texture2D pressedsoundmute;
	public Texture2D nonpressedsoundmute;
	public Texture2D muteicon;
	public Texture2D unmuteicon;
	public Camera maincamera;
	public AudioClip click;
	// Use this for initialization
	void Start () {
		ismuted = false;
		AudioListener.pause = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// A coroutine so the pressed texture can show for 0.2 s before the toggle. The wait is on real
	/// time, as timeScale is 0 after a mute or while paused.
	/// </summary>
	IEnumerator OnMouseDown () {
		if(ismuted == false)  //unmuted
		{
			if(Input.GetButtonDown("Fire1"))
			{
				audio.PlayOneShot(click,1);
				guiTexture.texture = pressedsound;
				float end = Time.realtimeSinceStartup + 0.2f;
				while(Time.realtimeSinceStartup < end)
					yield return null;
				guiTexture.texture = nonpressedsound;
			}
		}
		else if(ismuted == true)   //muted
		{
			if(Input.GetButtonDown("Fire1"))
			{
				audio.PlayOneShot(click,1);
				guiTexture.texture = pressedsoundmute;
				float end = Time.realtimeSinceStartup + 0.2f;
				while(Time.realtimeSinceStartup < end)
					yield return null;
				guiTexture.texture = nonpressedsoundmute;
			}
		}
		// The toggle runs even if the Fire1 check failed; it only skips the press animation.
		if(ismuted == true)
			unmuted ();
		else
			muted();
	}
	
	public void muted () {
		ismuted = true;
		guiTexture.texture = muteicon ;
		Time.timeScale = 0;
		AudioListener.pause = true;
	
	}
	
	public void unmuted () {
		ismuted = false;
		guiTexture.texture = unmuteicon ;
		Time.timeScale = 1;
		AudioListener.pause = false;
	
	}
}
