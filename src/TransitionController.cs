/*
 * Reads the completed-level count from player prefs (0 when unset), reports the loaded scene
 * index, and returns to scene 0.
 */
using UnityEngine;

public class TransitionController {

    private static string KEY_LEVEL_COMPLETED = "__LEVEL_COMPLETED__";

    public static int getLevelCompleted()
    {
        return PlayerPrefs.GetInt (KEY_LEVEL_COMPLETED, 0);
    }

    public static int getDisplayingLevelID()
    {
        return Application.loadedLevel;
    }

    public static void home()
    {
        Application.LoadLevel (0);
    }
}
