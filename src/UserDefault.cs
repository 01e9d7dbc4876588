/*
 * Keeps player statistics in PlayerPrefs: a total death count, total play time, a death count per
 * level, and a running total score. The static deadCount and gameTime fields cache the stored
 * totals; Start fills them when the component starts, and the add and set methods update the cache
 * and write it back. calculateScore reads the current level's death count and adds that level's
 * score to the stored total.
 */
using UnityEngine;

public class UserDefault : MonoBehaviour {

    public static int deadCount;
    public static float gameTime;

    private static string KEY_DEAD_COUNT = "__DEAD_COUNT__";
    private static string KEY_GAME_TIME = "__GAME_TIME__";
    /// <summary>
    /// string.Format puts the level ID in place of {0}, so level 3 uses "__LEVEL_3_DEAD_COUNT__".
    /// </summary>
    private static string KEY_LEVEL_DEAD_COUNT = "__LEVEL_{0}_DEAD_COUNT__";
    private static string KEY_TOTAL_SCORE = "__TOTAL_SCORE__";

    void Start () {
        deadCount = getDeadCount ();
        gameTime = getGameTime ();
    }

    public static int getDeadCount()
    {
        return PlayerPrefs.GetInt (KEY_DEAD_COUNT, 0);
    }

    public static void addDeadCount(int count)
    {
        // A zero cache is reloaded from storage first, so the addition builds on the saved total
        // rather than on zero.
        if (deadCount == 0) {
            deadCount = getDeadCount ();
        }
        deadCount += count;
        PlayerPrefs.SetInt (KEY_DEAD_COUNT, deadCount);
        PlayerPrefs.Save ();
    }

    public static float getGameTime()
    {
        return PlayerPrefs.GetFloat(KEY_GAME_TIME, 0.0f);
    }

    public static void addGameTime(float newGameTime)
    {
        if (gameTime == 0.0f) {
            gameTime = getGameTime ();
        }
        gameTime += newGameTime;
        PlayerPrefs.SetFloat (KEY_GAME_TIME, gameTime);
        PlayerPrefs.Save ();
    }

    public static void setGameTime(float newGameTime)
    {
        gameTime = newGameTime;
        PlayerPrefs.SetFloat (KEY_GAME_TIME, gameTime);
        PlayerPrefs.Save ();
    }

    public static void setDeadCount(int count)
    {
        deadCount = count;
        PlayerPrefs.SetInt (KEY_DEAD_COUNT, deadCount);
        PlayerPrefs.Save ();
    }

    public static int getDeadCountByLevel(int levelID)
    {
        return PlayerPrefs.GetInt (string.Format (KEY_LEVEL_DEAD_COUNT, levelID), 0);
    }

    public static void setDeadCountByLevel(int levelID,int count)
    {
        PlayerPrefs.SetInt (string.Format (KEY_LEVEL_DEAD_COUNT, levelID), count);
        PlayerPrefs.Save ();
    }

    /// <summary>
    /// Reads, increments and writes back the count stored for the level TransitionController
    /// reports as displayed.
    /// </summary>
    public static void addDeadCountToCurrentLevel(int count)
    {
        int levelID = TransitionController.getDisplayingLevelID ();
        int currentLevelDeadCount = getDeadCountByLevel (levelID);
        currentLevelDeadCount += count;
        setDeadCountByLevel (levelID, currentLevelDeadCount);
    }

    public static void calculateScore(){
        int levelID = TransitionController.getDisplayingLevelID ();
        //计算本关得分
        int levelDeadCount = getDeadCountByLevel (levelID);
        // A count of zero or less is treated as 1, which avoids dividing by zero and gives the
        // largest bonus.
        levelDeadCount = levelDeadCount <= 0 ? 1 : levelDeadCount;
        int levelScore = 0;
        for (var i = 1; i <= levelID; i++) {
            levelScore += i;
        }
        levelScore = levelScore * 10;
        // The bonus uses integer division: level 3 with 2 deaths gives 6*10 = 60, plus 60/2 = 30,
        // for 90.
        levelScore = levelScore + levelScore/levelDeadCount;
        //计算总分
        int totalScore = getTotalScore ();
        totalScore = totalScore + levelScore;
        setTotalScore (totalScore);
    }

    /* get total score from localData */
    public static int getTotalScore()
    {
        return PlayerPrefs.GetInt(KEY_TOTAL_SCORE, 0);
    }

    public static void setTotalScore(int score)
    {
        PlayerPrefs.SetInt(KEY_TOTAL_SCORE, score);
        PlayerPrefs.Save ();
    }
}
