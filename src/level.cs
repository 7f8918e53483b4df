using UnityEngine;

/// <summary>
/// Draws the loading overlay on the menu; levelmanager raises the flag and Start clears it.
/// </summary>
public class level : MonoBehaviour {
public Texture2D texture;
	public static bool loading;
	// Use this for initialization
	void Start () {
		loading = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnGUI() {
		if(loading==true)
    		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}
}
