using UnityEngine;
#if UNITY_ANDROID || UNITY_IPHONE
using Prime31;
#endif
using System.Collections.Generic;

public class JStore : MonoBehaviour
{
	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;
	public GUITexture btn4;
	public GUITexture btn5;
	public GUITexture btn6;
	private bool onTimeclick;
	private bool mgamesclicked;
	public GameObject storeObj;

	void Start ()
	{

		checkLocks ();


		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

		GoogleIAB.init (key);
		
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIAB.queryInventory (new string[] { "com.daldalor.carracingstunts3d.noads", "com.daldalor.carracingstunts3d.patronpack", "com.daldalor.carracingstunts3d.blazepack", "com.daldalor.carracingstunts3d.fireracepack", "com.daldalor.carracingstunts3d.superbombpack", "com.daldalor.carracingstunts3d.nuclearpack" });
		
		onTimeclick=false;

	}

	void checkLocks()
	{
		if (PlayerPrefs.GetString (gameConfigs.NoAdsDone) == "true") {
			btn1.gameObject.SetActive (false);
		}
	}

	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		onTimeclick=false;
		if (purchase.productId == "com.daldalor.carracingstunts3d.noads") {
			PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
			btn1.gameObject.SetActive (false);
		} else if (purchase.productId == "com.daldalor.carracingstunts3d.patronpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+50000));
		}else if (purchase.productId == "com.daldalor.carracingstunts3d.blazepack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+100000));
		} else if (purchase.productId == "com.daldalor.carracingstunts3d.fireracepack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+150000));
		} else if (purchase.productId == "com.daldalor.carracingstunts3d.superbombpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+200000));
		} else if (purchase.productId == "com.daldalor.carracingstunts3d.nuclearpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+300000));
		} 
		checkLocks ();
	}
	
	
	void purchaseFailedEvent(string error, int response)
	{
		onTimeclick=false;
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach( var p in purchases )
		{
		if (p.productId == "com.daldalor.carracingstunts3d.noads") {
			PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
			btn1.gameObject.SetActive (false);
		} else if (p.productId == "com.daldalor.carracingstunts3d.patronpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+50000));
		}else if (p.productId == "com.daldalor.carracingstunts3d.blazepack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+100000));
		} else if (p.productId == "com.daldalor.carracingstunts3d.fireracepack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+150000));
		} else if (p.productId == "com.daldalor.carracingstunts3d.superbombpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+200000));
		} else if (p.productId == "com.daldalor.carracingstunts3d.nuclearpack") {
			int pcoin = PlayerPrefs.GetInt("Total_Coins");
			PlayerPrefs.SetInt("Total_Coins",(pcoin+300000));
		} 
		}
		checkLocks ();
	}





	void Update()
	{
		if( Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing )	{
				MovingControls(Input.mousePosition);
		}
	}

	void MovingControls(Vector2 position)
	{

		if (btn1.GetScreenRect().Contains(position) && !onTimeclick) {
			Debug.Log("Btn Click1");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.noads", "payload that gets stored and returned");
			onTimeclick=true;
		}

		if (btn2.GetScreenRect().Contains(position) && !onTimeclick) {
			Debug.Log("Btn Click2");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.patronpack", "payload that gets stored and returned");
			onTimeclick=true;
		}
		
		
		if (btn3.GetScreenRect().Contains(position)&& !onTimeclick) {
			Debug.Log("Btn Click3");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.blazepack", "payload that gets stored and returned");
			onTimeclick=true;
		}

		if (btn4.GetScreenRect().Contains(position)&& !onTimeclick) {
			Debug.Log("Btn Click4");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.fireracepack", "payload that gets stored and returned");
			onTimeclick=true;
		}

		if (btn5.GetScreenRect().Contains(position)&& !onTimeclick) {
			Debug.Log("Btn Click5");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.superbombpack", "payload that gets stored and returned");
			onTimeclick=true;
		}

		if (btn6.GetScreenRect().Contains(position)&& !onTimeclick) {
			Debug.Log("Btn Click6");
			GoogleIAB.purchaseProduct("com.daldalor.carracingstunts3d.nuclearpack", "payload that gets stored and returned");
			onTimeclick=true;
		}
		
	}

}
