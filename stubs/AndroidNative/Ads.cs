// Stand-in for the Android plug-in's AdMob ads: interstitials and banners are kept as plain state and
// each call prints what it did; nothing is shown.
using System.Collections.Generic;
using UnityEngine;

public class AndroidAdMobController {
	private static AndroidAdMobController _instance;
	public static AndroidAdMobController instance {
		get { if (_instance == null) _instance = new AndroidAdMobController (); return _instance; }
	}

	public bool IsInited { get; private set; }
	public string InterstisialUnitId { get; private set; }
	public bool IsInterstitialLoaded { get; private set; }

	public void Init (string unitId) {
		IsInited = true;
		InterstisialUnitId = unitId;
		Debug.Log ("AdMob: init " + unitId);
	}

	public void SetInterstisialsUnitID (string unitId) {
		InterstisialUnitId = unitId;
		Debug.Log ("AdMob: interstitial unit " + unitId);
	}

	/// <summary>
	/// Marks an ad loaded at once, with no load event and no way to fail, whereas AdMob loads
	/// interstitials asynchronously over the network and a load can fail.
	/// </summary>
	public void LoadInterstitialAd () {
		IsInterstitialLoaded = true;
		Debug.Log ("AdMob: interstitial loaded " + InterstisialUnitId);
	}

	// Prepares an interstitial without showing it.
	public void StartInterstitialAd () {
		IsInterstitialLoaded = true;
		Debug.Log ("AdMob: interstitial prepared " + InterstisialUnitId);
	}

	// Shows only a loaded ad.
	public void ShowInterstitialAd () {
		if (IsInterstitialLoaded) {
			IsInterstitialLoaded = false;
			Debug.Log ("AdMob: interstitial shown " + InterstisialUnitId);
		} else {
			Debug.Log ("AdMob: no interstitial loaded");
		}
	}
}

public enum GADBannerSize { BANNER, SMART_BANNER }

public class GoogleMobileAdBanner {
	public int id;
}

public class AndroidAdMob {
	private static AndroidAdMob _client;
	public static AndroidAdMob Client {
		get { if (_client == null) _client = new AndroidAdMob (); return _client; }
	}

	public string BannersUnitId { get; private set; }
	public List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner> ();
	private int nextId = 1;

	public void Init (string unitId) {
		BannersUnitId = unitId;
		Debug.Log ("AdMob: banner unit " + unitId);
	}

	public GoogleMobileAdBanner CreateAdBanner (TextAnchor anchor, GADBannerSize size) {
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner { id = nextId++ };
		banners.Add (banner);
		Debug.Log ("AdMob: banner " + banner.id + " created " + anchor + " " + size);
		return banner;
	}

	public void DestroyBanner (int id) {
		banners.RemoveAll (b => b.id == id);
		Debug.Log ("AdMob: banner " + id + " destroyed");
	}
}
