/*
 * Runs a timed level: after the first Fire1 press the world rotates and a countdown runs, and
 * reaching zero while alive completes the level. Hazard scripts clear the shared static checkalive
 * to end a run, and start and loading are shared with other scripts too.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public Transform world;
	public GUIText timecounter;
	public GameObject startbutton;
	public GameObject finishcompleted;
	public GameObject finishfailed;
	public static bool start;
	public float endTime;
	public int time;
	public int nextlevel;
	public int rotatespeed;
	public static bool checkalive = true;
	public Texture2D texture;
	public static bool loading;
	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so each load resets them here.
		loading = false;
		start = false;
		startbutton.SetActive(true);
		finishfailed.SetActive(false);
		finishcompleted.SetActive(false);
		checkalive = true;
		Time.timeScale = 1;
		// Time.time is scaled, so while Update holds timeScale at 0 before start, the countdown
		// stays full.
		endTime = Time.time + time;
		timecounter.text = time.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1"))
			start = true;
		
		if(start == true)
		{
			startbutton.SetActive(false);
		
			if ( timecounter.text == "0" )
				if(checkalive == true)
					completed();
				else
					dead();
			else if(timecounter.text != "Completed!" && timecounter.text != "Game Over")
			{
				if ( checkalive == true )
				{
					world.Rotate ( 0 , 0 , rotatespeed * Time.deltaTime);
			
					// With time 30 and 12.4 s elapsed, 17.6 truncates to 17.
					int seconds = (int) (endTime - Time.time);
					if ( seconds < 0 ) seconds = 0;
					timecounter.text = seconds.ToString();
				}
				else
					dead();
			}
		}
		else
			Time.timeScale = 0;
	}
	
	public void dead()
	{
		finishfailed.SetActive(true);
	}
	
	public void completed()
	{
		finishcompleted.SetActive(true);
		Time.timeScale = 0;
		// Only raises stored progress, so replaying an earlier level keeps it.
		if(PlayerPrefs.GetInt("level") < nextlevel)
			PlayerPrefs.SetInt("level",nextlevel);
	}
	
	public void OnGUI() {
		if(loading==true)
    		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}
}
