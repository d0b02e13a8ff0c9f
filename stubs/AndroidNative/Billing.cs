// Stand-in for the Android plug-in's in-app billing. It answers unpaid: a purchase fails and nothing is
// owned, unless a test's own call has recorded that product as paid (RecordPaid is visible to the tests
// alone).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo ("Tests")]

public class AndroidNativeSettings {
	private static AndroidNativeSettings _instance;
	public static AndroidNativeSettings Instance {
		get { if (_instance == null) _instance = new AndroidNativeSettings (); return _instance; }
	}
	public string base64EncodedPublicKey = "";
}

public class BillingResult {
	public bool isSuccess;
}

public class AndroidInventory {
	internal HashSet<string> owned = new HashSet<string> ();
	public bool IsProductPurchased (string productId) { return owned.Contains (productId); }
}

public class AndroidInAppPurchaseManager {
	public static event Action<BillingResult> ActionProductPurchased = delegate {};

	private static AndroidInAppPurchaseManager _client;
	public static AndroidInAppPurchaseManager Client {
		get { if (_client == null) _client = new AndroidInAppPurchaseManager (); return _client; }
	}

	public AndroidInventory Inventory = new AndroidInventory ();
	public bool IsConnected { get; private set; }
	private HashSet<string> paid = new HashSet<string> ();

	internal void RecordPaid (string productId) { paid.Add (productId); }

	public void Connect () {
		IsConnected = true;
		Debug.Log ("Billing: connected");
	}

	public void Purchase (string productId) {
		bool ok = IsConnected && paid.Remove (productId);
		if (ok) Inventory.owned.Add (productId);
		Debug.Log ("Billing: purchase " + productId + (ok ? " paid" : " failed, unpaid"));
		ActionProductPurchased (new BillingResult { isSuccess = ok });
	}
}
