/*
 * Tests that play the example's scenes through Host and check the text screens, the loaded build
 * index, the PlayerPrefs file and the engine's static state. Each test builds a fresh game with
 * Run, which calls Host.Start and then Host.Do for each command. Shows then asks which objects are
 * active. Static state such as AudioListener.pause survives Host.Start, so a test can rely on what
 * an earlier Run in the same test left behind.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as the scripts' flags are, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh, with empty prefs, and plays the example's scenes.</summary>
public abstract class Play {
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test.
	/// </summary>
	protected Play () {
		// Points the prefs at a temporary file, then deletes it, so every key reads 0 until a test
		// sets it.
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "test-playerprefs.txt");
		File.Delete(PlayerPrefs.file);
	}

	/// <summary>Starts at the scene and runs the commands; returns the last screen.</summary>
	protected static string Run (string scene, params string[] commands) {
		// Start clears the log, sets timeScale back to 1 and runs one frame before any command.
		string screen = Host.Start(scene);
		foreach(string command in commands)
			screen = Host.Do(command);
		return screen;
	}

	/// <summary>
	/// Find returns only objects that are active in the hierarchy, so a child of a hidden page
	/// counts as not shown.
	/// </summary>
	protected static bool Shows (string name) {
		return GameObject.Find(name) != null;
	}
}

public class MenuTests : Play {
	[Theory]
	[InlineData("normalbutton", "levelmenu", "texture3")]
	[InlineData("survivalbutton", "survival", "texture2")]
	public void ButtonOpensItsSceneUnderItsOverlay (string button, string scene, string overlay) {
		string screen = Run("mainmenu", "click " + button);
		Assert.Contains("== " + scene + " ==", screen);
		Assert.Contains("> draw " + overlay + "\n", screen);
	}

	[Fact]
	public void BestScoreShowsTheSavedBest () {
		PlayerPrefs.SetInt("bestscore", 42);
		Assert.Contains("bestscore \"Best Score: 42\"", Run("mainmenu"));
	}

	[Fact]
	public void DecorationSpins () {
		// The host sets rotatespeed to 30. Start runs 1 frame and wait 1 runs 10 frames in all,
		// counting the frame Do adds to show the screen, so 11 frames of 0.1 s give 33 degrees.
		Assert.Contains("menugamemanager [menugamemanager] turned 33", Run("mainmenu", "wait 1"));
	}

	[Fact]
	public void SoundMutesAndUnmutes () {
		Assert.Contains("sound [muteicon]", Run("level1", "tap", "click sound", "wait 1"));
		Assert.True(AudioListener.pause);
		Assert.Contains("sound [unmuteicon]", Run("level1", "tap", "click sound", "wait 1", "click sound", "wait 1"));
		Assert.False(AudioListener.pause);
		// With time stopped, on the menu after a mute or in a paused level, the press still ends.
		Assert.Contains("sound [unmuteicon]", Run("mainmenu", "click sound", "wait 1", "click sound", "wait 1"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("sound [muteicon]", Run("level1", "tap", "click pause", "click sound", "wait 1"));
	}

	[Fact]
	public void UnlockedLevelButtonLoadsItsLevel () {
		string screen = Run("levelmenu", "click level1");
		Assert.Contains("== level1 ==", screen);
		// The two lines must be adjacent and in this order: the click's sound, then a texture
		// drawn.
		Assert.Contains("> sound click\n> draw texture\n", screen);
	}

	[Fact]
	public void LockedLevelButtonDoesNothing () {
		string screen = Run("levelmenu", "click level2");
		Assert.Contains("level2 [locked]", screen);
		// A screen with no ">" line means nothing was drawn, played or printed since Start.
		Assert.DoesNotContain(">", screen);
	}

	[Fact]
	public void UnlockedPrefOpensAllLevels () {
		PlayerPrefs.SetInt("unlocked", 1);
		Run("levelmenu", "click nextpage", "click level20");
		// Levels sit at their own numbers in the build list, so index 20 is level20.
		Assert.Equal(20, Application.loadedLevel);
	}

	[Fact]
	public void PageButtonsSwapThePages () {
		Run("levelmenu", "click nextpage");
		Assert.True(Shows("level11") && Shows("previpuspage"));
		Assert.False(Shows("level1") || Shows("nextpage"));
		Run("levelmenu", "click nextpage", "click previpuspage");
		Assert.True(Shows("level1") && Shows("nextpage"));
		Assert.False(Shows("level11") || Shows("previpuspage"));
	}

	/// <summary>
	/// The build list holds mainmenu at 0 and levels 1 to 20, then levelmenu at 21 and survival at
	/// 22. That is why a saved 1 from playsurvival loads index 22.
	/// </summary>
	[Theory]
	[InlineData("play", 0, 1)]
	[InlineData("play", 3, 3)]
	[InlineData("playsurvival", 0, 1)]
	[InlineData("playsurvival", 1, 22)]
	public void TapToPlayLoadsTheSavedLevelOrSurvival (string scene, int saved, int loads) {
		PlayerPrefs.SetInt("level", saved);
		Run(scene, "tap");
		Assert.Equal(loads, Application.loadedLevel);
	}
}

public class LevelTests : Play {
	[Fact]
	public void CountdownEndingAliveCompletesTheLevel () {
		string screen = Run("level1", "tap");
		Assert.Contains("world [world] turned 3\n  timecounter \"5\"", screen);
		Assert.False(Shows("startbutton"));
		// wait 6 runs round(6 / 0.1) = 60 frames, counting the frame that shows the screen.
		Run("level1", "tap", "wait 6");
		Assert.True(Shows("finishcompleted"));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void UnlockOnlyRises () {
		PlayerPrefs.SetInt("level", 5);
		Run("level1", "tap", "wait 6");
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
		PlayerPrefs.SetInt("level", 1);
		// The hazard is touched before the wait, so the level fails and the saved value must stay
		// 1.
		Run("level1", "tap", "touch Die", "wait 6");
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
	}

	[Theory]
	[InlineData("touch Die")]
	[InlineData("touch spike Die")]
	public void HazardEndsTheLevel (string touch) {
		Run("level1", "tap", touch);
		Assert.True(Shows("finishfailed"));
	}

	[Fact]
	public void DieIgnoresWhatIsNotThePlayer () {
		// Here spike does the touching, so Die receives a collider that does not belong to the
		// tagged player.
		Run("level1", "tap", "touch Die spike");
		Assert.False(Shows("finishfailed"));
	}

	[Fact]
	public void CompletedButtonLoadsTheNextLevel () {
		Run("level1", "tap", "wait 6", "click finishcompleted");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BarriersShowAtTheStart () {
		Run("level1");
		Assert.True(Shows("world") && Shows("barrierrs"));
		Assert.False(Shows("world2"));
	}
}

public class BothModesTests : Play {
	[Theory]
	[InlineData("level1", "Die")]
	[InlineData("survival", "diesurvival")]
	public void GameOverButtonReloadsTheScene (string scene, string hazard) {
		string screen = Run(scene, "tap", "touch " + hazard, "click finishfailed");
		Assert.Contains("== " + scene + " ==", screen);
		Assert.True(Shows("startbutton"));
		Assert.False(Shows("finishfailed"));
	}

	[Theory]
	[InlineData("level1", "pause", "paused")]
	[InlineData("survival", "pausesurvival", "pausedsurvival")]
	public void PauseStopsTimeAndResumes (string scene, string pause, string resume) {
		Run(scene, "tap", "wait 1.5", "click " + pause);
		Assert.True(Shows(resume));
		GUIText counter = GameObject.Find("timecounter").GetComponent<GUIText>();
		string paused = counter.text;
		// This continues the same session, since no Run restarts it. With time stopped, two
		// seconds of frames must leave the counter unchanged.
		Host.Do("wait 2");
		Assert.Equal(paused, counter.text);
		Host.Do("click " + resume);
		Assert.False(Shows(resume));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("level1", "gobackmenu")]
	[InlineData("survival", "gobackmenusurvival")]
	public void BackButtonLoadsTheMenu (string scene, string button) {
		Run(scene, "click " + button);
		// Index 0 is mainmenu in the build list.
		Assert.Equal(0, Application.loadedLevel);
	}
}

public class SurvivalTests : Play {
	[Fact]
	public void CountsUpAndSavesTheBestOnDeath () {
		Assert.Contains("timecounter \"3\"", Run("survival", "tap", "wait 3"));
		Host.Do("touch diesurvival");
		Assert.Equal(3, PlayerPrefs.GetInt("bestscore"));
	}

	[Fact]
	public void KeepsAHigherBest () {
		PlayerPrefs.SetInt("bestscore", 100);
		Run("survival", "tap", "wait 3", "touch diesurvival");
		Assert.Equal(100, PlayerPrefs.GetInt("bestscore"));
	}

	[Fact]
	public void SpinSpeedFollowsTheWholeSeconds () {
		int[] speeds = { 70, -60, 150, -250 };
		string[] waits = { "wait 5.5", "wait 20", "wait 125", "wait 100" };
		// The waits add up, so the four checks fall 5.5, 25.5, 150.5 and 250.5 seconds of frames
		// after the tap.
		Run("survival", "tap");
		for(int i = 0; i < speeds.Length; i++)
		{
			Host.Do(waits[i]);
			Assert.Equal(speeds[i], GameObject.Find("GameManagerSurvival").GetComponent<GameManagerSurvival>().rotatespeed);
		}
	}
}
