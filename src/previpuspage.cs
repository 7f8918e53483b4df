/*
 * Pages back: on press it shows the first page and the next button, hides the second page, then
 * hides itself until the next button reactivates it.
 */
using UnityEngine;

public class previpuspage : MonoBehaviour {
	public Texture2D pressedprevpage;
	public Texture2D nonpressedprevpage;
	public AudioClip click;
	public GameObject firstpage;
	public GameObject secondpage;
	public GameObject nextpage;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseUp () {
		guiTexture.texture = pressedprevpage;
	}

	void OnMouseDown () {
		guiTexture.texture = nonpressedprevpage;
		audio.PlayOneShot(click,1);
		firstpage.SetActive(true);
		secondpage.SetActive(false);
		nextpage.SetActive(true);
		gameObject.SetActive(false);
	}
}
