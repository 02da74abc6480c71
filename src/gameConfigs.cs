/*
 * Keeps the latest instance in mee on Awake, and asks the ad network for a page's ad unless
 * NoAdsDone is "true", so an unset flag still shows it.
 */
using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	public static string NoAdsDone = "NoAdsDone";
	public static string MENU_page = "MENU_page";

	void Awake () {
		mee = this;
	}

	public void runActions (string page) {
		if (PlayerPrefs.GetString (NoAdsDone) != "true") {
			AdNetwork.showAd (page);
		}
	}
}
