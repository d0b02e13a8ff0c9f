/*
 * Wraps Android plugin calls as static methods for in-app purchases, Google Play leaderboards and
 * achievements, AdMob interstitials and banners, store links, sharing and an installed-package
 * check. Purchase, ranking and achievement calls first test IsConnectGoogle, and several start a
 * sign-in instead when it fails, so the user must repeat the action once connected. The only
 * shared state is the interstitial cooldown in timeShowBannerGoogle.
 */
using System;
using UnityEngine;
public class OnlineManager : MonoBehaviour {
	/// <summary>
	/// Realtime-since-startup moment before which IntertitisalShow will not show an ad; starting at
	/// 0 lets the first call show.
	/// </summary>
	private static float timeShowBannerGoogle = 0;

	public static void InitInApp(string base64_Key){
		AndroidNativeSettings.Instance.base64EncodedPublicKey = "" + base64_Key;
		AndroidInAppPurchaseManager.Client.Connect ();
	}

	/// <summary>
	/// Without a connection no purchase is started; the call only begins a sign-in.
	/// </summary>
	public static void BuyItem(String idItem){
		if (IsConnectGoogle ()) {
			AndroidInAppPurchaseManager.Client.Purchase (idItem);
		} else {
			ConnectGoogle ();
		}
	}

	/// <summary>
	/// Returns IsBuyItem for the same id as it stands right after the request is made.
	/// </summary>
	public static bool BuyItemAndCheck(String idItem){
		BuyItem (idItem);
		return IsBuyItem (idItem);
	}

	/// <summary>
	/// Reports false whenever not connected, whether or not the item is owned.
	/// </summary>
	public static bool IsBuyItem(String idItem){
		if (IsConnectGoogle () && AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased (idItem)) {
			return true;
		} 
		return false;
	}

	/// <summary>
	/// Unlike RankShow, a submission while disconnected is dropped without trying to connect.
	/// </summary>
	public static void RankSubmitScore(string LEADERBOARD_ID, int score){
		if (IsConnectGoogle ()) {
			GooglePlayManager.Instance.SubmitScoreById (LEADERBOARD_ID, score);
		}

	}

	public static void RankShow(string LEADERBOARD_ID){
		if (IsConnectGoogle ()) {
			GooglePlayManager.Instance.ShowLeaderBoardById (LEADERBOARD_ID);
		} else {
			ConnectGoogle ();
		}
	}

	public static void AchievementUnlock(string idUnlock){
		if (IsConnectGoogle ()) {
			GooglePlayManager.Instance.GetAchievement(idUnlock);//gọi id achievements
			GooglePlayManager.Instance.UnlockAchievementById (idUnlock);//Mở khóa achievements
		}
	}

	public static void AchievementShow(){
		if (IsConnectGoogle ()) {
			GooglePlayManager.Instance.ShowAchievementsUI ();
		} 
	}
	public static void ConnectGoogle(){
		if (!IsConnectGoogle ()) {
			GooglePlayConnection.Instance.Connect ();
		}
	}
	public static bool IsConnectGoogle(){
		if ( GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED ) {
			return true;
		} 
		return false;
	}

	public static void IntertitisalShow(string idBannerFull){
		// Example: a show at 100 seconds sets the threshold to 135, so a call at 120 only runs
		// StartInterstitialAd; after showing, the next ad is loaded at once.
		if (Time.realtimeSinceStartup > timeShowBannerGoogle) {
			AndroidAdMobController.instance.ShowInterstitialAd ();
			IntertitisalLoad (idBannerFull);
			timeShowBannerGoogle = Time.realtimeSinceStartup + 35f;
		} else {
			AndroidAdMobController.instance.StartInterstitialAd();
		}
	}

	public static void IntertitisalLoad(string idBannerFull){
		// Init is used the first time; afterwards the unit id is changed only if it differs, and a
		// load follows in either case.
		if (AndroidAdMobController.instance.IsInited) {
			if (!AndroidAdMobController.instance.InterstisialUnitId.Equals (idBannerFull)) {
				AndroidAdMobController.instance.SetInterstisialsUnitID (idBannerFull);
			}
		} else {
			AndroidAdMobController.instance.Init (idBannerFull);
		}
		AndroidAdMobController.instance.LoadInterstitialAd ();
	}

	public static GoogleMobileAdBanner BannerSmallCreat(TypePosBanner typePosBanner){
		GoogleMobileAdBanner banner = null;
		// Six positions use the plain banner size and the two centred smart variants use the smart
		// size; a value matching no branch returns null.
		if (typePosBanner == TypePosBanner.UpperLeft) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.UpperLeft, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.UpperCenter) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.UpperRight) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.UpperRight, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.LowerLeft) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.LowerLeft, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.LowerCenter) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.LowerRight) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.LowerRight, GADBannerSize.BANNER);
		} else if (typePosBanner == TypePosBanner.SmartBanner_UpperCenter) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.UpperCenter,GADBannerSize.SMART_BANNER);
		}else if (typePosBanner == TypePosBanner.SmartBanner_LowerCenter) {
			banner = AndroidAdMob.Client.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
		}
		return banner;
	}

	public static void DestroyBannerSmall(GoogleMobileAdBanner bannerSmall){
		// bannerSmall is dereferenced, so passing null throws.
		AndroidAdMob.Client.DestroyBanner (bannerSmall.id);
	}

	public static void BannerSmallLoad(string idBannerSmall){
		AndroidAdMob.Client.Init (idBannerSmall);
	}

	public static void Rate(string idRate){
		Application.OpenURL ("https://play.google.com/store/apps/details?id="+idRate);//gồi link rate 
	}

	public static void MoreGame(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DrabeVia");
	}

	public static void Share(string linkShare){
		AndroidSocialGate.StartShareIntent (" ","" + linkShare, "");
	}
	public static AN_PlusButton ButtonGooglePlusSetUp(){
		AN_PlusButton g_btn;
		string key = "https://unionassets.com/" ;
		g_btn = new AN_PlusButton (key, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_BUBBLE);
		return g_btn;
	}
	public static void FaceBook(){
		// The app link is used only when the native app's package is installed; otherwise the web
		// page opens.
		if (checkPackageAppIsPresent("com.facebook.katana")){
			// open by calling Facebook Native App
			Application.OpenURL ("fb://page/1000000000000000");
		} else {
			// open by calling  Facebook Web API (Website)
			Application.OpenURL ("https://www.facebook.com/DrabeviaGames");
		}
	}
	/// <summary>
	/// Lists every installed package through the Android package manager and scans them in order,
	/// returning true on the first name equal to package; it relies on Java interop that exists
	/// only on Android.
	/// </summary>
	private static bool checkPackageAppIsPresent(string package){
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject ca  = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject pm = ca.Call<AndroidJavaObject>("getPackageManager");
		AndroidJavaObject packages = pm.Call<AndroidJavaObject>("getInstalledPackages",0);

		int count = packages.Call<int>("size");

		for(int i = 0; i < count; i++) { 
			AndroidJavaObject applicationInfo = packages.Call<AndroidJavaObject>("get",i);
			string packageNew = applicationInfo.Get<string>("packageName");
			if(packageNew.CompareTo(package) == 0){
				return true;
			}
		}
		return false;
	}
}
