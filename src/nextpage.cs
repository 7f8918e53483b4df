/*
 * Pages forward: on release it hides the first page, shows the second page and the back button,
 * then hides itself until the back button reactivates it.
 */
using UnityEngine;

public class nextpage : MonoBehaviour {
	public Texture2D pressednextpage;
	public Texture2D nonpressednextpage;
	public AudioClip click;
	public GameObject firstpage;
	public GameObject secondpage;
	public GameObject previouspage;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown () {
		guiTexture.texture = pressednextpage;
	}

	void OnMouseUp () {
		guiTexture.texture = nonpressednextpage;
		audio.PlayOneShot(click,1);
		firstpage.SetActive(false);
		secondpage.SetActive(true);
		previouspage.SetActive(true);
		gameObject.SetActive(false);
	}
}
