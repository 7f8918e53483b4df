using UnityEngine;

/// <summary>
/// Shows the first world and the barriers, and hides the second world, when the scene starts.
/// </summary>
public class barriers : MonoBehaviour {
	public GameObject barrierrs;
	public GameObject world;
	public GameObject world2;
	// Use this for initialization
	void Start () {
		world.SetActive(true);
		world2.SetActive(false);
		barrier();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void barrier () {
		barrierrs.SetActive(true);
	}
}
