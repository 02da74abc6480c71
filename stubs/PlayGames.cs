// Stand-in for Play Games: sign-in succeeds on the next frame; achievements are recorded, not sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GPGManager {
	public static Action<string> authenticationSucceededEvent;
}

public static class PlayGameServices {
	public static List<string> unlocked = new List<string> ();

	public static void init (string appId, params bool[] options) {
		Engine.Later (0, () => {
			Debug.Log ("PlayGameServices: signed in as player-1");
			GPGManager.authenticationSucceededEvent?.Invoke ("player-1");
		});
	}

	public static void unlockAchievement (string achievementId, bool showNotification) {
		unlocked.Add (achievementId);
		Debug.Log ("PlayGameServices: unlocked " + achievementId);
	}
}
