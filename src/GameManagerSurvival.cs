/*
 * Runs the endless mode: after Fire1 the world rotates while a timer counts up, the rotation speed
 * follows a schedule keyed to elapsed seconds, and on death the score may become the stored best
 * score.
 */
using UnityEngine;

public class GameManagerSurvival : MonoBehaviour {
	public Transform world;
	public GUIText timecounter;
	public GameObject startbutton;
	public GameObject finishfailed;
	public static bool start;
	public int timetime;
	public int nextlevel;
	public int rotatespeed;
	public static bool checkalive = true;
	public float myTimer;
	public int showedtime;
	public Texture2D texture;
	public static bool loading;
	// Use this for initialization
	void Start () {
		loading = false;
		start = false;
		startbutton.SetActive(true);
		finishfailed.SetActive(false);
		checkalive = true;
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Each exact second from 5 to 90 sets a new speed that holds until the next mark. From 100
		// the speed equals the seconds, and from 200 it is their negation, so 150 gives 150 and
		// 230 gives -230. The >=200 test must come before the >=100 test.
		if ( showedtime == 5 ) rotatespeed = 70;
		  else if ( showedtime == 10 ) rotatespeed = 80;
		  else if ( showedtime == 15 ) rotatespeed = 90;
		  else if ( showedtime == 20 ) rotatespeed = 100;
		  else if ( showedtime == 25 ) rotatespeed = -60;
		  else if ( showedtime == 30 ) rotatespeed = -70;
		  else if ( showedtime == 35 ) rotatespeed = -80;
		  else if ( showedtime == 40 ) rotatespeed = -90;
		  else if ( showedtime == 45 ) rotatespeed = 70;
		  else if ( showedtime == 50 ) rotatespeed = 80;
		  else if ( showedtime == 55 ) rotatespeed = 90;
		  else if ( showedtime == 60 ) rotatespeed = 100;
		  else if ( showedtime == 65 ) rotatespeed = 80;
		  else if ( showedtime == 70 ) rotatespeed = -80;
		  else if ( showedtime == 75 ) rotatespeed = -70;
		  else if ( showedtime == 80 ) rotatespeed = -60;
		  else if ( showedtime == 85 ) rotatespeed = 60;
		  else if ( showedtime == 90 ) rotatespeed = -60;
		  else if ( showedtime >= 200 ) rotatespeed = showedtime * -1;
		  else if ( showedtime >= 100 ) rotatespeed = showedtime;
		
		
		
		
		
		
		if(Input.GetButtonDown("Fire1"))
			start = true;
		
		if(start == true)
	 {
			startbutton.SetActive(false);
			if(timecounter.text != "Completed!" && timecounter.text != "Game Over")
			{
				if ( checkalive == true )
				{
					
					 world.Rotate ( 0 , 0 , rotatespeed * Time.deltaTime);
			
					// The timer adds scaled delta time, so pausing (timeScale 0) stops both it and
					// the speed schedule.
					myTimer = myTimer +  Time.deltaTime;
					showedtime =(int) myTimer;
					timecounter.text = showedtime.ToString();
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
		// dead runs every frame after death, but this comparison means the best score is written
		// only when it is beaten.
		if(showedtime > PlayerPrefs.GetInt("bestscore"))
			PlayerPrefs.SetInt("bestscore",showedtime);
	}
	
	public void OnGUI() {
		if(loading==true)
    		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}
}
