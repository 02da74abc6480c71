// The start: plays the engine's part for the scripts (one scene built in code, frames at 50 a
// second) through the Unity stand-in. Input: "tap X Y" or "wait S", one a line.
using System;
using UnityEngine;

// Registers three built levels, takes the level to load from the first argument and an optional
// screen size from the next two, then adds the config, loading, menu and store objects and runs
// one frame. Each tap is one frame with the button down, and each wait runs 50 frames a second. At
// end of input it prints coins, the no-ads flag, sign-in, the menu camera position, the splash
// size and the loaded level.
Application.levels.AddRange (new[] { "Menu", "Level1", "Level2" });
Loading.levelName = args.Length > 0 ? args[0] : "Level1";
if (args.Length > 2) {
	Screen.width = int.Parse (args[1]);
	Screen.height = int.Parse (args[2]);
}
// Awake runs inside AddComponent, so gameConfigs.mee is set before any later script exists.
new GameObject ().AddComponent<gameConfigs> ();
new GameObject ().AddComponent<GSConfig> ();
var loading = new GameObject ().AddComponent<Loading> ();
// Loading's Awake has already run, but its Start waits for the first Step, by when this texture is
// set.
loading.loading = new GameObject ().AddComponent<GUITexture> ();
var menu = new GameObject ().AddComponent<MenuManager2> ();
menu.cam1 = new GameObject ();
menu.cam1.transform.position = new Vector3 (10, 2, -5);
var store = new GameObject ().AddComponent<JStore> ();
for (int i = 1; i <= 6; i++) {
	var b = new GameObject ().AddComponent<GUITexture> ();
	// Buttons are 160 pixels wide from x = 0, so "tap 330 40" lands on btn3 (320 to 479).
	b.pixelInset = new Rect ((i - 1) * 160, 0, 160, 100);
	typeof (JStore).GetField ("btn" + i).SetValue (store, b);
}
Engine.Step (0.02f);
string line;
while ((line = Console.ReadLine ()) != null) {
	var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 3 && w[0] == "tap") {
		Input.mousePosition = new Vector3 (float.Parse (w[1]), float.Parse (w[2]), 0);
		Input.buttonDown = true;
		Engine.Step (0.02f);
	}
	// "wait 1.5" runs 75 frames.
	if (w.Length == 2 && w[0] == "wait")
		for (int i = 0; i < float.Parse (w[1]) * 50; i++) Engine.Step (0.02f);
}
var p = menu.transform.position;
var splash = loading.loading.pixelInset;
Console.WriteLine ($"coins={PlayerPrefs.GetInt ("Total_Coins")} noAds={PlayerPrefs.GetString (gameConfigs.NoAdsDone)} signedIn={GSConfig.isSignG} camera=({p.x:F2}, {p.y:F2}, {p.z:F2}) splash={splash.width}x{splash.height} loaded={Application.loadedLevelName}");
