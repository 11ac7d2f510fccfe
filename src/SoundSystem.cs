/*
 * Static helpers that resume or pause all audio through AudioListener.pause, unpausing on start,
 * and stop menu music.
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour {

	void Start () {
		SetSound();
	}

	public static void SetSound () {
		AudioListener.pause = false;
	}

	public static void EnableSound () {
		AudioListener.pause = false;
	}

	public static void DisableSound () {
		AudioListener.pause = true;
	}

	/// <summary>
	/// Records the game as played, then stops the first AudioSource on every MenuSound; any failure
	/// is only logged.
	/// </summary>
	public static void StopMenuSound () {
		SaveSystem.SetGamePlayed (1);
		try {
			MenuSound[] objs = GameObject.FindObjectsOfType(typeof(MenuSound)) as MenuSound[];
			foreach (MenuSound obj in objs) {
				obj.GetComponents<AudioSource> () [0].Stop ();
			}
		} catch {
			Debug.Log ("Error destroying menu sound object(s)");
		}

	}

}
