/*
 * Holds one shared static flag, false until something sets it.
 */
using UnityEngine;

public class WebViewTest : MonoBehaviour {

	public static bool ismoreGamesShowing = false;
}
