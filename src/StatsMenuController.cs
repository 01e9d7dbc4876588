/*
 * Fills the stats screen's labels once at start from saved totals and the completed-level count,
 * and handles the home and leaderboard buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsMenuController : MonoBehaviour
{
	public Text levelCountText;
	public Text gameTimeText;
	public Text deadCountText;
	public Text scoreText;
	public GameObject leaderboardButton;

	void Start () {

		int levelCompleted = TransitionController.getLevelCompleted ();
		levelCountText.text = string.Empty + levelCompleted;

		int deadCount = UserDefault.getDeadCount ();
		deadCountText.text = string.Empty + deadCount;

		float t = UserDefault.getGameTime ();
		// Splits the seconds total into whole units: 3725.4 gives 1 hour, 2 minutes and 5 seconds,
		// shown as 01:02:05.
		int hour = (int)(t / 3600.0f);
		t -= hour * 3600;
		int minute = (int)(t / 60.0f);
		t -= minute * 60;
		gameTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, (int)t);

		scoreText.text = string.Empty + UserDefault.getTotalScore ();
	}

	public void home(){
		AudioManager.playSound (AudioManager.SoundDefine.CLICK);
		TransitionController.home ();
	}

	public void showLeaderboard(){
		GameCenterHelper.showLeaderboard ();
	}

}
