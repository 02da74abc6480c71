// Stand-in for the Google Play billing plug-in: it answers unpaid (a purchase fails) unless a test's
// own call sets paid; answers come a second later, as from the store's dialog.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Prime31 {

	public class GooglePurchase {
		public string productId;
	}

	public class GoogleSkuInfo {
		public string productId;
	}

	public static class Utils {
		public static void logObject (object obj) {
			Debug.Log (JsonSerializer.Serialize (obj, new JsonSerializerOptions { IncludeFields = true }));
		}
	}

	public static class GoogleIABManager {
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB {
		public static bool paid = false;
		public static List<string> owned = new List<string> ();

		/// <summary>
		/// This stub ignores the key and does nothing, whereas the plug-in's init starts its
		/// connection to the billing service.
		/// </summary>
		public static void init (string publicKey) {
		}

		public static void purchaseProduct (string sku, string developerPayload) {
			Engine.Later (1, () => {
				if (!paid) {
					Debug.Log ("GoogleIAB: purchase of " + sku + " failed: not paid");
					GoogleIABManager.purchaseFailedEvent?.Invoke ("not paid", 1);
					return;
				}
				owned.Add (sku);
				Debug.Log ("GoogleIAB: purchased " + sku);
				GoogleIABManager.purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku });
			});
		}

		public static void queryInventory (string[] skus) {
			Engine.Later (1, () => {
				var purchases = new List<GooglePurchase> ();
				var infos = new List<GoogleSkuInfo> ();
				foreach (var sku in skus) {
					if (owned.Contains (sku)) purchases.Add (new GooglePurchase { productId = sku });
					infos.Add (new GoogleSkuInfo { productId = sku });
				}
				Debug.Log ("GoogleIAB: inventory of " + purchases.Count + " owned products");
				GoogleIABManager.queryInventorySucceededEvent?.Invoke (purchases, infos);
			});
		}
	}
}
