/*
 * Turns a clickable sprite into one online action, picked by typeButton and forwarded to
 * OnlineManager. The interstitial button is different: a static timestamp shared by every instance
 * sets when it can be used again. After each showing it pushes that time 86 seconds ahead, adds 10
 * coins to the PlayerPrefs key "Score_Coin" and swaps the collider and sprite so the button cannot
 * be clicked.
 */
using UnityEngine;

public class ButtonOnline : MonoBehaviour {

	/// <summary>
	/// Compared with Time.realtimeSinceStartup. Its default of 0 makes the interstitial available
	/// at once. Being static, it lasts across instances and scene loads.
	/// </summary>
	public static float timeLoadFullBanner;

	public enum TypeButton
	{
		Rate,
		More,
		Share,
		FaceBook,
		RankShow,
		IntertitisalShow
	}

	public const string idAchivment1 = "ACHIEVEMENT_ID_1";
	public const string idAchivment2 = "ACHIEVEMENT_ID_2";
	public const string idAchivment3 = "ACHIEVEMENT_ID_3";
	public const string idAchivment4 = "ACHIEVEMENT_ID_4";
	public const string idAchivment5 = "ACHIEVEMENT_ID_5";
	public const string idLeaderBoard = "LEADERBOARD_ID";

	public const string idBannerFull = "ca-app-pub-0000000000000000/0000000001";
	public const string idBannerSmall = "ca-app-pub-0000000000000000/0000000002";
	
	public TypeButton typeButton;


	void Start () {

		if(typeButton == TypeButton.IntertitisalShow)
		{
			SetPicture();
		}
	}

	/// <summary>
	/// While the wait is running, the collider is disabled so OnMouseDown cannot fire, and the
	/// sprite is shown. The state is only re-evaluated in Start and after a showing.
	/// </summary>
	void SetPicture()
	{
		if(Time.realtimeSinceStartup < timeLoadFullBanner)
		{
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		else
		{
			this.gameObject.GetComponent<BoxCollider>().enabled = true;
			this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void OnMouseDown()
	{
		if(typeButton == TypeButton.FaceBook)
		{
			OnlineManager.FaceBook();
		}
		else if(typeButton == TypeButton.More)
		{
			OnlineManager.MoreGame();

		}
		else if(typeButton == TypeButton.Share)
		{
			OnlineManager.Share("https://play.google.com/store/apps/details?id=com.DrabeVia.Jump.Jumping.Go");
		}
		else if(typeButton == TypeButton.Rate)
		{
			OnlineManager.Rate("com.DrabeVia.Jump.Jumping.Go");
		}
		else if(typeButton == TypeButton.RankShow)
		{
			OnlineManager.RankShow(idLeaderBoard);
		}
		else if(typeButton  == TypeButton.IntertitisalShow)
		{


			// Strictly greater. A showing at 100s sets 186, so clicks before 186s do nothing.
			if(Time.realtimeSinceStartup > timeLoadFullBanner)
			{
				AndroidAdMobBanner.instan.HideBanner();
				OnlineManager.IntertitisalShow(idBannerFull);
                timeLoadFullBanner = Time.realtimeSinceStartup + 86f;
				SetPicture();
				AddCoin(10);
			}
			
			
		}
		
	}

	void AddCoin(int coin)
	{
		// GetInt returns 0 when the key is missing, so the first reward starts from zero.
		int s  = PlayerPrefs.GetInt("Score_Coin");
		PlayerPrefs.SetInt("Score_Coin",s+coin);
	}


}
