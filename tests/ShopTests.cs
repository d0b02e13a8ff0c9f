/*
 * Drives the shop screen with taps at fixed coordinates and checks open panels by their clone
 * counts and purchases by Score_Coin and the character prefs. Purchase tests record paid product
 * ids on the in-app client beforehand and sign in with OnlineManager.ConnectGoogle when the flow
 * needs a connection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The shop screen, the character shop, the coin shop and remove-ads.
public class ShopTests : PlayTest
{
	const string Open = "tap 0 0", Characters = "tap -6.5 1.5", Coins = "tap -6.5 0", Close = "tap 7 4";

	public ShopTests () : base (false) { }

	static bool Shown (string name, float x, float y)
	{
		// Matches by name and by exact position with z = 0, so digits with the same name are told
		// apart by their rows.
		return Engine.objects.Any (g => g.name == name && g.transform.position == new Vector3 (x, y, 0));
	}

	[Fact]
	public void TheSummaryShowsTheRoundAndItsPanelsSwitch ()
	{
		PlayerPrefs.SetInt ("BestScore", 9);
		PlayerPrefs.SetInt ("Score_Coin", 12);
		Place ("Cot3Rong", -2.06f);
		// Two jumps with Cot3Rong placed at x -2.06 end the round, which resets the stored Diem to
		// 0.
		Do ("left", "left", "wait 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("Diem"));
		// The rows at y 3.6, 2.8 and 2 read 1, 9 and 0; the 9 matches the preset best.
		Assert.True (Shown ("So1(Clone)", 0, 3.6f));
		Assert.True (Shown ("So9(Clone)", 0, 2.8f));
		Assert.True (Shown ("So0(Clone)", 0, 2));
		Assert.True (Shown ("Cuu_00(Clone)", -3.3f, 0.5f));
		// The 2 of the 12 coins shows as SoCoin_Tong02; a total of 13 swaps it for SoCoin_Tong03
		// within two frames.
		Assert.Equal (1, Count ("SoCoin_Tong02(Clone)"));
		PlayerPrefs.SetInt ("Score_Coin", 13);
		Frames (2);
		Assert.Equal (0, Count ("SoCoin_Tong02(Clone)"));
		Assert.Equal (1, Count ("SoCoin_Tong03(Clone)"));

		Do (Open, Characters);
		Assert.Equal (1, Count ("QLyVtShop(Clone)"));
		Do (Coins);
		Assert.Equal (0, Count ("QLyVtShop(Clone)"));
		Assert.Equal (1, Count ("GCoinShop(Clone)"));
		// Escape here closes only the coin panel and opens no quit prompt, leaving Shop1 open.
		Do ("esc");
		Assert.Equal (0, Count ("GCoinShop(Clone)"));
		Assert.Equal (0, Count ("QuitG(Clone)"));
		Assert.Equal (1, Count ("Shop1(Clone)"));
		Do (Close);
		Assert.Equal (0, Count ("Shop1(Clone)"));
		Assert.NotNull (Character ());
	}

	[Fact]
	public void TheShopButtonOpensTheShopPanelBeforeTheFirstJump ()
	{
		// The screen fetches its own animator; here none is set on the prefab.
		Character ().Shop1.GetComponent<Shop> ().animator = null;
		Do ("tap 6.5 3.5");
		Assert.Null (Character ());
		Assert.Equal (1, Shop.shopLuon);
		Do (Characters);
		Assert.Equal (1, Count ("QLyVtShop(Clone)"));
	}

	[Fact]
	public void CharactersAreUnlockedForCoinsThenChosen ()
	{
		PlayerPrefs.SetInt ("Score_Coin", 200);
		Do ("tap 6.5 3.5", Characters);
		Assert.Equal (1, PlayerPrefs.GetInt ("vt00"));
		Assert.Equal (11, Count ("KhoaDong(Clone)"));
		Assert.Equal (1, Count ("DauV(Clone)"));

		Do ("tap -0.8 1.5");
		// The first unlock spends 150 of the 200 coins and sets vt01 to 2; a second tap on it sets
		// ChonChoi to 1 and swaps the values of vt00 and vt01.
		Assert.Equal (50, PlayerPrefs.GetInt ("Score_Coin"));
		Assert.Equal (2, PlayerPrefs.GetInt ("vt01"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ChonChoi"));
		Do ("tap -0.8 1.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("ChonChoi"));
		Assert.Equal (2, PlayerPrefs.GetInt ("vt00"));
		Assert.Equal (1, PlayerPrefs.GetInt ("vt01"));
		Assert.Equal (new[] { 10, 1, 1 }, new[] { Count ("KhoaDong(Clone)"), Count ("KhoaMo(Clone)"), Count ("DauV(Clone)") });

		Do ("tap 0.8 1.5");
		// With 50 coins left, the next character spends nothing, sets vt02 to 3 and opens the coin
		// shop.
		Assert.Equal (50, PlayerPrefs.GetInt ("Score_Coin"));
		Assert.Equal (3, PlayerPrefs.GetInt ("vt02"));
		Assert.Equal (1, Count ("GCoinShop(Clone)"));

		Do (Characters, "tap -0.8 1.5");
		Assert.Equal ("KimNguu_01(Clone)", Character ().name);
	}

	[Fact]
	public void UnpaidPacksAddNothing ()
	{
		OnlineManager.ConnectGoogle ();
		PlayerPrefs.SetInt ("Score_Coin", 5);
		Do ("tap 6.5 3.5", Coins);
		Assert.Contains ("purchase 100gcoin failed", Printed ("tap 1.5 1.5"));
		Assert.Equal (1, Count ("g100(Clone)"));
		Assert.Equal (5, PlayerPrefs.GetInt ("Score_Coin"));
	}

	[Fact]
	public void PaidPacksAddCoinsAndRemoveAdsStopsTheBanner ()
	{
		OnlineManager.ConnectGoogle ();
		PlayerPrefs.SetInt ("Score_Coin", 5);
		Assert.Single (AndroidAdMob.Client.banners);
		AndroidInAppPurchaseManager.Client.RecordPaid ("100gcoin");
		AndroidInAppPurchaseManager.Client.RecordPaid ("remove_ads");
		Do ("tap 6.5 3.5", Coins, "tap 1.5 1.5");
		// The 5 preset coins plus the 100 pack give 105.
		Assert.Equal (105, PlayerPrefs.GetInt ("Score_Coin"));

		Do ("tap -1.5 1.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("DungQuangCao"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NotBanner"));
		Assert.Equal (1, Count ("removeAds(Clone)"));
		Do ("tap -1.5 1.5");
		Assert.Equal (1, Count ("removeAds(Clone)"));

		Load ("Man1");
		// After reloading Man1, the banner list still holds exactly one entry.
		Assert.Single (AndroidAdMob.Client.banners);
	}

	[Fact]
	public void APurchaseWhileSignedOutStartsSignInInstead ()
	{
		AndroidInAppPurchaseManager.Client.RecordPaid ("100gcoin");
		Do ("tap 6.5 3.5", Coins, "tap 1.5 1.5");
		// While signed out, the tap connects to Google Play and the paid pack adds no coins.
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		Assert.Equal (0, PlayerPrefs.GetInt ("Score_Coin"));
	}
}
