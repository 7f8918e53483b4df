using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	[Fact]
	public void LevelWonWhenCountdownEndsAlive () {
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid());
		Engine.scenes.Add(("level1", () => {
			GameManager gm = new GameObject("GameManager").AddComponent<GameManager>();
			gm.world = new GameObject("world").transform;
			gm.timecounter = new GameObject("timecounter").AddComponent<GUIText>();
			gm.startbutton = new GameObject("startbutton");
			gm.finishcompleted = new GameObject("finishcompleted");
			gm.finishfailed = new GameObject("finishfailed");
			gm.time = 3;
			gm.nextlevel = 2;
			gm.rotatespeed = 10;
			new GameObject("pause").AddComponent<pause>().pausemenu = new GameObject("pausemenu");
		}));
		Engine.Load(0);
		Engine.Frame(0.1f);
		Engine.Frame(0.1f, "OnMouseDown");
		for(int i = 0; i < 40; i++)
			Engine.Frame(0.1f);
		Assert.True(GameObject.Find("finishcompleted") != null);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}
}
