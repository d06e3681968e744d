/*
 * Drives the menu screens through Play, which starts a fresh run and feeds it scripted taps and
 * waits, then checks the printed log, the current scene name, object transforms and the level_info
 * and level preferences. Two tests store a preference after Play.Run and then load a scene through
 * Engine, so that scene starts with the new value already in place.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainPageStartsMusicSwingsAndFirstLaunchUnlock ()
	{
		string output = Play.Run ("wait 0.5");
		Assert.Contains ("sound bg_sound", output);
		// A nonzero z angle after the wait shows that each of these five objects has rotated away
		// from rest.
		foreach (string name in new [] { "swing1", "swing2", "b1", "b4", "playbtn" })
			Assert.NotEqual (0f, Play.Get (name).transform.localEulerAngles.z);
		// The test expects the first launch to store 1, which is the value that unlocks level 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("level_info"));
	}

	[Fact]
	public void MainPageKeepsAStoredLevelInfo ()
	{
		Play.Run ();
		PlayerPrefs.SetInt ("level_info", 4);
		// Reloading scene 0 starts the main page again with 4 already stored, and one Engine.Frame
		// lets it run before the check.
		Engine.LoadScene (0);
		Engine.Frame ();
		Assert.Equal (4, PlayerPrefs.GetInt ("level_info"));
	}

	[Fact]
	public void PlayThenChooseLevelOneOpensArrival ()
	{
		string output = Play.Run ("tap play", "wait 1", "tap chooseLevel 1", "wait 3", "show bus", "prefs");
		// The regex requires these events in this order, each on a later line: button sound,
		// interstitial ad, selection scene, loading scene, arrival scene and then the bottom
		// banner.
		Assert.Matches ("sound btn_sound.*\n.*ad interstitial.*\n.*scene selection_level.*\n.*scene LoadingScene.*\n.*scene arrival.*\n.*ad banner at the bottom", output);
		Assert.Contains ("bus: active, position (-0.55, 0.00, 0.00)", output);
		Assert.Contains ("level 1, level_info 1", output);
		Assert.Equal (0, LoadingScene.SceneNumber);
	}

	[Fact]
	public void SelectionUnlocksLevelsUpToLevelInfo ()
	{
		Play.Run ();
		PlayerPrefs.SetInt ("level_info", 3);
		// Scene 1 is loaded directly, so the selection reads level_info 3 when it opens.
		Engine.LoadScene (1);
		Engine.Run (0.5);
		for (int level = 1; level <= 3; level++) {
			Assert.True (Play.Get ("" + level).GetComponent<Button> ().interactable);
			Assert.False (Play.Get ("lock" + level).activeSelf);
		}
		// Every level above level_info keeps its lock shown and scaled above 1.
		for (int level = 4; level <= 10; level++) {
			Assert.True (Play.Get ("lock" + level).activeSelf);
			Assert.True (Play.Get ("lock" + level).transform.localScale.x > 1f);
		}
	}

	[Fact]
	public void ChoosingOutsideTheBuiltLevelsLoadsNothingFurther ()
	{
		Play.Run ("tap play", "wait 0.2");
		// Play.More returns only the output printed from this point on, so the check for "scene"
		// covers just the tap on level 11.
		string output = Play.More ("tap chooseLevel 11", "wait 0.2");
		Assert.Equal ("selection_level", Engine.SceneName);
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
		Assert.DoesNotContain ("scene", output);

		// Levels 8 to 10 have no scene in this code: the loading scene can't open them.
		output = Play.More ("tap chooseLevel 8", "wait 0.2");
		// Level 8 still stores level and opens LoadingScene, and the expected error names scene
		// 10.
		Assert.Contains ("error: scene 10 is not in the build", output);
		Assert.Equal ("LoadingScene", Engine.SceneName);
		Assert.Equal (8, PlayerPrefs.GetInt ("level"));
	}
}
