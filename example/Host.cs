// The host's part, which the Unity editor's scenes and the player do in the game: it builds the
// scenes in code, in the build order that the scripts' LoadLevel calls rely on, turns typed commands
// into taps, clicks, waits and touches, and prints the screen as text after each.
using System;
using System.Linq;
using UnityEngine;

public static class Host {
	/// <summary>The length of one frame, in seconds.</summary>
	public const float step = 0.1f;
	static readonly AudioClip click = new AudioClip { name = "click" };

	static void Main (string[] args) {
		string scene = args.Length > 0 ? args[0] : "mainmenu";
		Scenes();
		if(!Engine.scenes.Any(s => s.name == scene))
		{
			Console.WriteLine("scenes: " + string.Join(", ", Engine.scenes.Select(s => s.name)));
			return;
		}
		Console.Write(Start(scene));
		string line;
		while((line = Console.ReadLine()) != null)
			Console.Write(Do(line));
	}

	/// <summary>A fresh start of the game at the named scene; returns its screen.</summary>
	public static string Start (string scene) {
		if(Engine.scenes.Count == 0)
			Scenes();
		Time.timeScale = 1;
		Engine.log.Clear();
		Engine.Load(Engine.scenes.FindIndex(s => s.name == scene));
		Engine.Frame(step);
		return Show();
	}

	/// <summary>Runs one command, then one more frame that shows the screen; returns that screen.</summary>
	public static string Do (string command) {
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		if(verb == "tap")
			Engine.Frame(step, "OnMouseDown");
		else if(verb == "wait" && words.Length == 2)
			for(int frames = (int)Math.Round(float.Parse(words[1]) / step); frames > 1; frames--)
				Engine.Frame(step);
		else if((verb == "click" || verb == "touch") && words.Length > 1)
		{
			GameObject target = GameObject.Find(words[1]);
			string byname = words.Length > 2 ? words[2] : "player";
			GameObject by = GameObject.Find(byname);
			if(target == null)
				return "no " + words[1] + " on screen\n";
			if(verb == "click")
			{
				Engine.Frame(step, "OnMouseDown", target);
				Engine.Frame(step, "OnMouseUp", target);
			}
			else if(by == null || by.GetComponent<Collider2D>() == null)
				return "no " + byname + " on screen to touch with\n";
			else
				Engine.Touch(target, by);
		}
		else
			return "commands: tap | click NAME | wait SECONDS | touch NAME [BY]\n";
		Engine.Frame(step);
		return Show();
	}

	/// <summary>
	/// The scene, each active object's text, texture and turn, then what the stand-in printed since
	/// the last screen, a repeated line once with its count.
	/// </summary>
	static string Show () {
		string screen = "== " + Engine.scenes[Application.loadedLevel].name + " ==\n";
		foreach(GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			string shows = "";
			if(o.GetComponent<GUIText>() != null)
				shows += " \"" + o.GetComponent<GUIText>().text + "\"";
			if(o.GetComponent<GUITexture>() != null)
				shows += " [" + o.GetComponent<GUITexture>().texture.name + "]";
			if(o.transform.eulerAngles.z != 0)
				shows += " turned " + o.transform.eulerAngles.z.ToString("0");
			if(shows != "")
				screen += "  " + o.name + shows + "\n";
		}
		foreach(var line in Engine.log.GroupBy(l => l))
			screen += "> " + line.Key + (line.Count() > 1 ? " (x" + line.Count() + ")" : "") + "\n";
		Engine.log.Clear();
		return screen;
	}

	/// <summary>The build list: 0 the main menu, 1 to 20 the levels, then the rest by name.</summary>
	static void Scenes () {
		Engine.scenes.Add(("mainmenu", MainMenu));
		for(int n = 1; n <= 20; n++)
		{
			int level = n;
			Engine.scenes.Add(("level" + n, () => Level(level)));
		}
		Engine.scenes.Add(("levelmenu", LevelMenu));
		Engine.scenes.Add(("survival", Survival));
		Engine.scenes.Add(("play", () => Add<play>(Picture("play"))));
		Engine.scenes.Add(("playsurvival", () => Add<playsurvival>(Picture("playsurvival"))));
	}

	static void MainMenu () {
		Button<normalbutton>("normalbutton", "nonpressednormal");
		Button<survivalbutton>("survivalbutton", "nonpressedsurvival");
		Add<bestscore>(Text("bestscore").gameObject);
		Add<menugamemanager>(Picture("menugamemanager")).rotatespeed = 30;
		Sound();
	}

	static void LevelMenu () {
		GameObject first = Make("firstpage"), second = Make("secondpage", null, false);
		for(int n = 1; n <= 20; n++)
			Button<levelmanager>("level" + n, "nonpressedbutton", n <= 10 ? first : second).gotolevel = n;
		nextpage next = Button<nextpage>("nextpage", "nonpressednextpage");
		previpuspage previous = Button<previpuspage>("previpuspage", "nonpressedprevpage");
		next.firstpage = previous.firstpage = first;
		next.secondpage = previous.secondpage = second;
		next.previouspage = previous.gameObject;
		previous.nextpage = next.gameObject;
		previous.gameObject.SetActive(false);
		Add<level>(Make("level"));
		Button<gobackmenu>("gobackmenu", "nonpressedgoback");
	}

	/// <summary>Level n lasts 5 + n seconds and spins faster the higher n is.</summary>
	static void Level (int n) {
		GameObject world = Picture("world");
		GameManager manager = Add<GameManager>(Make("GameManager"));
		manager.world = world.transform;
		manager.timecounter = Text("timecounter");
		manager.startbutton = Picture("startbutton");
		manager.finishcompleted = Picture("finishcompleted", null, false);
		manager.nextlevel = Add<completed>(manager.finishcompleted).nextlevel = n < 20 ? n + 1 : 0;
		manager.finishfailed = GameOver();
		manager.time = 5 + n;
		manager.rotatespeed = 20 + 10 * n;
		pause p = Button<pause>("pause", "nonpressedpause");
		p.pausemenu = Make("pausemenu", null, false);
		Add<paused>(Picture("paused", p.pausemenu));
		barriers b = Add<barriers>(Make("barriers"));
		b.world = world;
		b.world2 = Picture("world2");
		b.barrierrs = Picture("barrierrs", null, false);
		Add<spike>(Solid("spike", world));
		Add<Die>(Solid("Die", world));
		Solid("player").tag = "Player";
		Button<gobackmenu>("gobackmenu", "nonpressedgoback");
		Sound();
	}

	static void Survival () {
		GameObject world = Picture("world");
		GameManagerSurvival manager = Add<GameManagerSurvival>(Make("GameManagerSurvival"));
		manager.world = world.transform;
		manager.timecounter = Text("timecounter");
		manager.startbutton = Picture("startbutton");
		manager.finishfailed = GameOver();
		manager.rotatespeed = 60;
		pausesurvival p = Button<pausesurvival>("pausesurvival", "nonpressedpause");
		p.pausemenu = Make("pausemenu", null, false);
		Add<pausedsurvival>(Picture("pausedsurvival", p.pausemenu));
		Add<diesurvival>(Solid("diesurvival", world));
		Solid("player").tag = "Player";
		Button<gobackmenusurvival>("gobackmenusurvival", "nonpressedgoback");
		Sound();
	}

	/// <summary>The game over screen, hidden until the player dies; a click on it plays again.</summary>
	static GameObject GameOver () {
		GameObject o = Picture("finishfailed", null, false);
		Add<gameover>(o);
		return o;
	}

	static void Sound () {
		Button<sound>("sound", "unmuteicon");
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject(name);
		if(parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>An object that shows a blank placeholder texture named after it.</summary>
	static GameObject Picture (string name, GameObject parent = null, bool active = true) {
		GameObject o = Make(name, parent, active);
		o.AddComponent<GUITexture>().texture = new Texture2D { name = name };
		return o;
	}

	static GUIText Text (string name) {
		return Make(name).AddComponent<GUIText>();
	}

	/// <summary>An object that touches or can be touched.</summary>
	static GameObject Solid (string name, GameObject parent = null) {
		GameObject o = Make(name, parent);
		o.AddComponent<Collider2D>();
		return o;
	}

	/// <summary>The script, with a blank placeholder named after each texture field and the click clip.</summary>
	static T Add<T> (GameObject o) where T : MonoBehaviour, new() {
		T script = o.AddComponent<T>();
		foreach(var field in typeof(T).GetFields())
			if(field.FieldType == typeof(Texture2D))
				field.SetValue(script, new Texture2D { name = field.Name });
			else if(field.FieldType == typeof(AudioClip))
				field.SetValue(script, click);
		return script;
	}

	/// <summary>A button: the script, an AudioSource, and a GUITexture that shows the field named shows.</summary>
	static T Button<T> (string name, string shows, GameObject parent = null) where T : MonoBehaviour, new() {
		GameObject o = Make(name, parent);
		o.AddComponent<AudioSource>();
		T script = Add<T>(o);
		o.AddComponent<GUITexture>().texture = (Texture2D)typeof(T).GetField(shows).GetValue(script);
		return script;
	}
}
