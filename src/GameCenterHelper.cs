/*
 * Opens the platform's leaderboard screen through Unity's Social API.
 */
using UnityEngine;

public class GameCenterHelper {

	public static void showLeaderboard () {
		Social.ShowLeaderboardUI ();
	}

}
