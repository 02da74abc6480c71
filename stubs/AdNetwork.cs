// Stand-in for the ad network: shows nothing; records and logs the page that asked for an ad.
using System.Collections.Generic;
using UnityEngine;

public static class AdNetwork {
	public static List<string> pages = new List<string> ();

	public static void showAd (string page) {
		pages.Add (page);
		Debug.Log ("AdNetwork: ad for " + page);
	}
}
