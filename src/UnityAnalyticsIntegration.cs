/*
 * Starts the analytics SDK at start and sends one custom event per reported level, named after its
 * ID and carrying play time and death count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Cloud.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
	}
	
	public static void reportLevel(int levelID, float gameTime, int deadcount){
		UnityAnalytics.CustomEvent ("LEVEL_" + levelID, new Dictionary<string, object> {
			{ "time", gameTime},
			{ "dead", deadcount}
		});
	}

}
