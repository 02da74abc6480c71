/*
 * Starts Play Games Services when this component starts, keeps a shared static flag showing that
 * sign-in succeeded, and unlocks one of five achievements from the saved "UnlockLevels" count.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance; the shown code only ever sets it to true.
	/// </summary>
	public static bool isSignG = false;

	// Use this for initialization
	void Start () {
		PlayGameServices.init ("YOUR_PLAY_GAMES_APP_ID", true, true, true);
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable()
	{
		// Detaches the handler that Start attached.
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
	}

	void authenticationSucceededEvent( string param )
	{

		isSignG = true;
	}

	public static string LB_1 = "YOUR_LEADERBOARD_ID_1";
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";




	/// <summary>
	/// Only an exact count unlocks anything: 6 unlocks ACH_3 alone, while 5 or a missing key (read
	/// as 0) unlocks nothing.
	/// </summary>
	public static void checkAchievments(){
		if (PlayerPrefs.GetInt("UnlockLevels") == 2){
			PlayGameServices.unlockAchievement(ACH_1,true);
		}
		if (PlayerPrefs.GetInt("UnlockLevels") == 4){
			PlayGameServices.unlockAchievement(ACH_2,true);
		}
		if (PlayerPrefs.GetInt("UnlockLevels") == 6){
			PlayGameServices.unlockAchievement(ACH_3,true);
		}
		if (PlayerPrefs.GetInt("UnlockLevels") == 8){
			PlayGameServices.unlockAchievement(ACH_4,true);
		}
		if (PlayerPrefs.GetInt("UnlockLevels") == 10){
			PlayGameServices.unlockAchievement(ACH_5,true);
		}
	}
}
