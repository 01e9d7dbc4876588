/*
 * Keeps the last awakened instance in a static field, so playSound can play the clip at the
 * sound's enum index.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public enum SoundDefine {
		CLICK
	}

	// One clip per SoundDefine, in its order.
	public AudioClip[] clips;

	private static AudioManager instance;

	void Awake () {
		instance = this;
	}

	public static void playSound (SoundDefine sound) {
		AudioSource.PlayClipAtPoint (instance.clips [(int)sound], Vector3.zero);
	}

}
