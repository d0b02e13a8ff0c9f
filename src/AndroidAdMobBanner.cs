using UnityEngine;

/// <summary>
/// The small banner the game shows; none is made once remove-ads is bought (NotBanner 1).
/// </summary>
public class AndroidAdMobBanner : MonoBehaviour {
	public static AndroidAdMobBanner instan;
	public TypePosBanner typePosBanner;
	private GoogleMobileAdBanner banner;

	void Awake () {
		instan = this;
	}

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("NotBanner") != 1) {
			banner = OnlineManager.BannerSmallCreat (typePosBanner);
		}
	}

	public void HideBanner () {
		if (banner != null) {
			OnlineManager.DestroyBannerSmall (banner);
			banner = null;
		}
	}
}
