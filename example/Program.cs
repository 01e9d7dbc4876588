// Does the engine's part for the stats scene: makes its objects, starts them, and presses the buttons named on the command line.
using System;
using UnityEngine;
using UnityEngine.UI;

new UserDefault ().SendMessage ("Start");
new UnityAnalyticsIntegration ().SendMessage ("Start");
new AudioManager { clips = new[] { new AudioClip { name = "click" } } }.SendMessage ("Awake");
var stats = new StatsMenuController { levelCountText = new Text (), gameTimeText = new Text (), deadCountText = new Text (), scoreText = new Text () };
stats.SendMessage ("Start");
Console.WriteLine ("Levels {0}, time {1}, deaths {2}, score {3}", stats.levelCountText.text, stats.gameTimeText.text, stats.deadCountText.text, stats.scoreText.text);
foreach (var button in args)
	stats.SendMessage (button);
