/*
 * Drives the scripts through the stub engine one 0.02-second frame at a time, makes taps by
 * holding the button down for one frame, and checks saved prefs, button visibility and the stubs'
 * records. The constructor resets the engine and the billing and ad stubs before each test. Test
 * parallelization is off because all of this state is static and shared.
 */
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {

	public JobTests () {
		Engine.Reset ();
		GoogleIAB.paid = false;
		GoogleIAB.owned.Clear ();
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		AdNetwork.pages.Clear ();
	}

	/// <summary>
	/// At 50 frames a second, wait (2) runs 100 frames, so a one-second billing answer arrives in
	/// time.
	/// </summary>
	static void wait (float seconds) {
		for (int i = 0; i < seconds * 50; i++) Engine.Step (0.02f);
	}

	/// <summary>
	/// Step clears buttonDown at its end, so the tap is seen in exactly one frame.
	/// </summary>
	static void tap (float x, float y) {
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.buttonDown = true;
		Engine.Step (0.02f);
	}

	// btn1..btn6 side by side, 100 pixels each, from x = 0.
	static JStore newStore () {
		// AddComponent sends Awake before the buttons are assigned, and Start runs only at the
		// next Step, by when all six are set.
		var store = new GameObject ().AddComponent<JStore> ();
		for (int i = 1; i <= 6; i++) {
			var b = new GameObject ().AddComponent<GUITexture> ();
			b.pixelInset = new Rect ((i - 1) * 100, 0, 100, 100);
			// Rect.Contains is half-open, so x = 100 hits btn2, and a tap at i * 100 + 50 hits
			// button i + 1.
			typeof (JStore).GetField ("btn" + i).SetValue (store, b);
		}
		return store;
	}

	[Fact]
	public void signInSetsIsSignGUnlessDisabledFirst () {
		var early = new GameObject ();
		early.AddComponent<GSConfig> ();
		Engine.Step (0.02f);
		// The first object is disabled after one frame and must leave isSignG false for a full
		// second, while a second, live object must set it.
		early.SetActive (false);
		wait (1);
		Assert.False (GSConfig.isSignG);
		new GameObject ().AddComponent<GSConfig> ();
		wait (1);
		Assert.True (GSConfig.isSignG);
	}

	[Fact]
	public void achievementsUnlockAtExactLevelCounts () {
		// Seven calls must yield exactly five IDs in this order, so two counts unlock nothing and
		// no ID repeats, since unlocked keeps duplicates.
		foreach (int levels in new[] { 3, 2, 4, 6, 8, 10, 11 }) {
			PlayerPrefs.SetInt ("UnlockLevels", levels);
			GSConfig.checkAchievments ();
		}
		Assert.Equal (new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_4, GSConfig.ACH_5 }, PlayGameServices.unlocked);
	}

	[Fact]
	public void tapsBuyOneProductAtATime () {
		newStore ();
		// x = 150 hits btn2, and while unpaid the purchase fails a second later.
		tap (150, 50);
		wait (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("Total_Coins"));
		GoogleIAB.paid = true;
		// btn3 and btn4 are tapped on back-to-back frames, before the first purchase's one-second
		// answer.
		tap (250, 50);
		tap (350, 50);
		wait (2);
		Assert.Equal (100000, PlayerPrefs.GetInt ("Total_Coins"));
		WebViewTest.ismoreGamesShowing = true;
		// With ismoreGamesShowing set, a tap on btn4 must buy nothing, and y = 500 misses every
		// button, whose rects end at y = 100.
		tap (350, 50);
		WebViewTest.ismoreGamesShowing = false;
		tap (350, 500);
		wait (2);
		Assert.Equal (100000, PlayerPrefs.GetInt ("Total_Coins"));
	}

	[Fact]
	public void purchasesDeliverNoAdsAndCoins () {
		var store = newStore ();
		GoogleIAB.paid = true;
		for (int i = 0; i < 6; i++) {
			// Centres 50 to 550 hit btn1 to btn6, and each 2-second wait lets the answer land
			// before the next tap.
			tap (i * 100 + 50, 50);
			wait (2);
		}
		Assert.Equal ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));
		Assert.False (store.btn1.gameObject.activeSelf);
		Assert.Equal (800000, PlayerPrefs.GetInt ("Total_Coins"));
	}

	[Fact]
	public void checkLocksHidesNoAdsBoughtBefore () {
		PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		var store = newStore ();
		// A single frame is too soon for any billing answer, so btn1 must be hidden from the saved
		// flag alone.
		Engine.Step (0.02f);
		Assert.False (store.btn1.gameObject.activeSelf);
	}

	[Fact]
	public void inventoryRestoresOwnedProductsAtStart () {
		var store = newStore ();
		wait (2);
		Assert.Equal ("", PlayerPrefs.GetString (gameConfigs.NoAdsDone));
		Assert.True (store.btn1.gameObject.activeSelf);
		GoogleIAB.paid = true;
		tap (50, 50);
		wait (2);
		// Engine.Reset clears PlayerPrefs but not GoogleIAB.owned, so the new store can get
		// NoAdsDone back only through the billing stub.
		Engine.Reset ();
		store = newStore ();
		wait (2);
		Assert.Equal ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));
		Assert.False (store.btn1.gameObject.activeSelf);
	}

	[Fact]
	public void loadingFillsScreenAndLoadsOnlyBuiltLevels () {
		Application.levels.Add ("Level1");
		Screen.width = 1920;
		Screen.height = 1080;
		var loading = new GameObject ().AddComponent<Loading> ();
		loading.loading = new GameObject ().AddComponent<GUITexture> ();
		// Level9 is not in Application.levels, so its stream progress is 0 and nothing may load,
		// while Level1 gives 1.
		Loading.levelName = "Level9";
		wait (1);
		Assert.Null (Application.loadedLevelName);
		Loading.levelName = "Level1";
		Engine.Step (0.02f);
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.Equal (new Rect (0, 0, 1920, 1080), loading.loading.pixelInset);
	}

	[Fact]
	public void menuCameraEasesDriftsAndEasesBack () {
		var menu = new GameObject ().AddComponent<MenuManager2> ();
		menu.cam1 = new GameObject ();
		menu.cam1.transform.position = new Vector3 (10, 0, 0);
		// cam1 sits at x = 10 and the menu at x = 0, so after 4.9 s the menu must be between 9 and
		// 10, then move more than 4 further, then come back.
		wait (4.9f);
		float x = menu.transform.position.x;
		Assert.InRange (x, 9, 10);
		wait (10);
		Assert.True (menu.transform.position.x > x + 4);
		x = menu.transform.position.x;
		wait (10);
		Assert.True (menu.transform.position.x < x);
	}

	[Fact]
	public void menuShowsItsAdUnlessNoAdsWasBought () {
		new GameObject ().AddComponent<gameConfigs> ();
		var menu = new GameObject ().AddComponent<MenuManager2> ();
		menu.cam1 = new GameObject ();
		Engine.Step (0.02f);
		Assert.Equal (new[] { gameConfigs.MENU_page }, AdNetwork.pages);
		Engine.Reset ();
		PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		new GameObject ().AddComponent<gameConfigs> ();
		new GameObject ().AddComponent<MenuManager2> ().cam1 = new GameObject ();
		Engine.Step (0.02f);
		// Engine.Reset keeps AdNetwork.pages, so Single means the second menu, with NoAdsDone
		// "true", asked for no ad.
		Assert.Single (AdNetwork.pages);
	}
}
