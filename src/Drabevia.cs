/*
 * At start, calls OnlineManager to load an interstitial and a small banner, connect, and submit
 * the stored BestScore. goiman1 then picks the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Drabevia : MonoBehaviour {

	void Start () {
		OnlineManager.IntertitisalLoad("YOUR_INTERSTITIAL_AD_UNIT_ID");
		OnlineManager.BannerSmallLoad ("YOUR_BANNER_AD_UNIT_ID");
		OnlineManager.ConnectGoogle ();
		OnlineManager.RankSubmitScore("YOUR_LEADERBOARD_ID",PlayerPrefs.GetInt("BestScore"));
		}
public void goiman1()
{
		// HuongDan reads as 98 when it was never saved, so new players get TutorialGame. At 100 or
		// above it is set to 112 and Man1 loads.
		if (PlayerPrefs.GetInt ("HuongDan", 98) >= 100)
		{
			PlayerPrefs.SetInt ("HuongDan", 112);
			Application.LoadLevel ("Man1");
		}
		else
		{
			Application.LoadLevel ("TutorialGame");
		}
}
}
