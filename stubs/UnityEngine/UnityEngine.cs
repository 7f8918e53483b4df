// A plain stand-in for the Unity engine, which is not rebuilt: only the members that the scripts of
// src/ and the example call, and the engine's own part that makes them run: frames, messages,
// coroutines, taps, touches, scenes and PlayerPrefs. Nothing is rendered and nothing plays: a drawn
// texture or a played clip is one line in Engine.log, as is what print says.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
}

public class GameObject : Object {
	public string tag = "Untagged";
	bool activeSelf = true;
	public readonly Transform transform;
	internal readonly List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeInHierarchy {
		get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive (bool value) {
		activeSelf = value;
	}

	public T AddComponent<T> () where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	/// <summary>The first active object of that name, or null.</summary>
	public static GameObject Find (string name) {
		return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
}

public struct Vector3 {
	public float z;
}

public class Transform : Component {
	public Transform parent;
	public Vector3 eulerAngles;

	/// <summary>The scripts turn in the plane alone, about z.</summary>
	public void Rotate (float xAngle, float yAngle, float zAngle) {
		eulerAngles.z = ((eulerAngles.z + zAngle) % 360 + 360) % 360;
	}
}

public class MonoBehaviour : Component {
	internal bool started;

	public static void print (object message) {
		Engine.log.Add("print " + message);
	}
}

public class GUIText : Component {
	public string text;
}

public class GUITexture : Component {
	public Texture2D texture;
}

public class Texture2D : Object {
}

public class AudioClip : Object {
}

public class AudioSource : Component {
	public void PlayOneShot (AudioClip clip, float volumeScale) {
		if(!AudioListener.pause)
			Engine.log.Add("sound " + clip.name);
	}
}

public static class AudioListener {
	public static bool pause;
}

public class Camera : Component {
}

public class Collider2D : Component {
}

public class Collision2D {
}

public struct Rect {
	public Rect (float x, float y, float width, float height) {
	}
}

public static class Screen {
	public static int width = 800;
	public static int height = 480;
}

public static class GUI {
	public static void DrawTexture (Rect position, Texture2D image) {
		Engine.log.Add("draw " + image.name);
	}
}

public static class Input {
	internal static bool fire1;

	public static bool GetButtonDown (string buttonName) {
		return buttonName == "Fire1" && fire1;
	}
}

public static class Time {
	public static float time;
	public static float realtimeSinceStartup;
	public static float deltaTime;
	public static float timeScale = 1;
}

/// <summary>Ints kept in a plain file of key=value lines; an unset key reads 0.</summary>
public static class PlayerPrefs {
	public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin", "playerprefs.txt");

	static Dictionary<string, int> Read () {
		if(!File.Exists(file))
			return new Dictionary<string, int>();
		return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
	}

	public static int GetInt (string key) {
		int value;
		Read().TryGetValue(key, out value);
		return value;
	}

	public static void SetInt (string key, int value) {
		Dictionary<string, int> prefs = Read();
		prefs[key] = value;
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
		File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
	}
}

public static class Application {
	public static int loadedLevel;
	internal static int toload = -1;

	public static void LoadLevel (int index) {
		toload = index;
	}

	public static void LoadLevel (string name) {
		toload = Engine.scenes.FindIndex(s => s.name == name);
	}
}

/// <summary>
/// The engine's own part, which the host drives: the build list of scenes, the objects of the
/// scene that is loaded, and the frames that send the scripts their messages.
/// </summary>
public static class Engine {
	public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
	public static readonly List<GameObject> objects = new List<GameObject>();
	/// <summary>What the stand-in printed: textures drawn, clips played, the scripts' print.</summary>
	public static readonly List<string> log = new List<string>();
	static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

	/// <summary>Replaces the scene's objects with those that the scene's method creates; statics stay.</summary>
	public static void Load (int index) {
		objects.Clear();
		coroutines.Clear();
		Application.loadedLevel = index;
		Application.toload = -1;
		scenes[index].build();
	}

	/// <summary>
	/// One frame of step seconds. mouse is "OnMouseDown" for a press, which makes Fire1 go down, over
	/// the object over (over nothing when it is null), or "OnMouseUp" for a release over it. An object
	/// that a scene load has removed gets neither.
	/// </summary>
	public static void Frame (float step, string mouse = null, GameObject over = null) {
		Time.deltaTime = step * Time.timeScale;
		Time.time += Time.deltaTime;
		Time.realtimeSinceStartup += step;
		Input.fire1 = mouse == "OnMouseDown";
		List<IEnumerator> waiting = coroutines.ToList();
		coroutines.Clear();
		List<MonoBehaviour> all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		foreach(MonoBehaviour b in all)
			if(!b.started && b.gameObject.activeInHierarchy)
			{
				b.started = true;
				Send(b, "Start");
			}
		if(objects.Contains(over))
			foreach(MonoBehaviour b in over.components.OfType<MonoBehaviour>())
				Send(b, mouse);
		foreach(MonoBehaviour b in all)
			if(b.started)
				Send(b, "Update");
		foreach(IEnumerator c in waiting)
			Resume(c);
		foreach(MonoBehaviour b in all)
			Send(b, "OnGUI");
		Input.fire1 = false;
		if(Application.toload >= 0)
			Load(Application.toload);
	}

	/// <summary>The physics' part: by touches touched, which gets both 2D contact messages.</summary>
	public static void Touch (GameObject touched, GameObject by) {
		foreach(MonoBehaviour b in touched.components.OfType<MonoBehaviour>().ToList())
		{
			Send(b, "OnTriggerEnter2D", by.GetComponent<Collider2D>());
			Send(b, "OnCollisionEnter2D", new Collision2D());
		}
	}

	/// <summary>Calls the message, private or public, if the behaviour has it and its object is active.</summary>
	static void Send (MonoBehaviour b, string message, params object[] args) {
		MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if(m == null || !b.gameObject.activeInHierarchy)
			return;
		IEnumerator routine = m.Invoke(b, m.GetParameters().Length == 0 ? null : args) as IEnumerator;
		if(routine != null)
			Resume(routine);
	}

	/// <summary>Runs a coroutine to its next yield; it goes on in the next frame.</summary>
	static void Resume (IEnumerator routine) {
		if(routine.MoveNext())
			coroutines.Add(routine);
	}
}

}
