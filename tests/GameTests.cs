/*
 * Checks saved stats, scoring, analytics and the stats menu buttons against the stub engine,
 * reading sounds, scene loads and events from captured console output. Each test writes the
 * PlayerPrefs keys and UserDefault values it needs before acting.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the tests share the static PlayerPrefs and Console, so they run one after another.
public class GameTests
{
	static string output (Action action)
	{
		var console = Console.Out;
		var writer = new StringWriter ();
		Console.SetOut (writer);
		try {
			action ();
		} finally {
			// Restored in finally, so an action that throws doesn't leave later tests writing into
			// this writer.
			Console.SetOut (console);
		}
		return writer.ToString ();
	}

	[Fact]
	public void deathsAndPlayTimeRereadStoredValuesFirst ()
	{
		PlayerPrefs.SetInt ("__DEAD_COUNT__", 5);
		PlayerPrefs.SetFloat ("__GAME_TIME__", 10f);
		// With the cached values zeroed, the sums 7 and 12.5 can only come from the stored 5 and
		// 10 plus the added amounts.
		UserDefault.deadCount = 0;
		UserDefault.gameTime = 0f;
		UserDefault.addDeadCount (2);
		UserDefault.addGameTime (2.5f);
		Assert.Equal (7, UserDefault.getDeadCount ());
		Assert.Equal (12.5f, UserDefault.getGameTime ());
	}

	[Fact]
	public void analyticsReportsLevelEvent ()
	{
		// The event name carries the level number, and the data lists time, then deaths.
		Assert.Equal ("Event LEVEL_3: time=12.5, dead=2\n", output (() => UnityAnalyticsIntegration.reportLevel (3, 12.5f, 2)));
	}

	[Fact]
	public void statsScreenShowsSavedStats ()
	{
		PlayerPrefs.SetInt ("__LEVEL_COMPLETED__", 4);
		UserDefault.setDeadCount (7);
		UserDefault.setGameTime (3725.5f);
		UserDefault.setTotalScore (90);
		var stats = new StatsMenuController { levelCountText = new Text (), gameTimeText = new Text (), deadCountText = new Text (), scoreText = new Text () };
		stats.SendMessage ("Start");
		// 3725.5 seconds shows as 01:02:05, one hour, two minutes and five seconds, with the half
		// second dropped.
		Assert.Equal (new[] { "4", "01:02:05", "7", "90" }, new[] { stats.levelCountText.text, stats.gameTimeText.text, stats.deadCountText.text, stats.scoreText.text });
	}

	[Fact]
	public void levelScoreUsesCurrentLevelDeaths ()
	{
		Application.LoadLevel (3);
		UserDefault.setDeadCountByLevel (3, 0);
		UserDefault.addDeadCountToCurrentLevel (2);
		UserDefault.setTotalScore (0);
		UserDefault.calculateScore ();
		Assert.Equal (90, UserDefault.getTotalScore ());
		UserDefault.setDeadCountByLevel (3, 0);
		UserDefault.calculateScore ();
		// Once the level's deaths are reset to zero, the next calculation raises the total from 90
		// to 210.
		Assert.Equal (210, UserDefault.getTotalScore ());
		Application.LoadLevel (0);
		UserDefault.calculateScore ();
		// Scene 0 is not a level, so calculating there leaves the total as it was.
		Assert.Equal (210, UserDefault.getTotalScore ());
	}

	[Fact]
	public void homeButtonClicksAndLoadsHome ()
	{
		new AudioManager { clips = new[] { new AudioClip { name = "click" } } }.SendMessage ("Awake");
		Application.LoadLevel (3);
		Assert.Equal ("Sound: click\nScene: 0\n", output (() => new StatsMenuController ().home ()));
		Assert.Equal (0, TransitionController.getDisplayingLevelID ());
	}

	[Fact]
	public void leaderboardButtonShowsLeaderboard ()
	{
		Assert.Equal ("Leaderboard shown\n", output (() => new StatsMenuController ().showLeaderboard ()));
	}
}
