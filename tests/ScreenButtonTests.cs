/*
 * Opens the shop screen by tapping (6.5, 3.5), then drives the sound, store, share, leaderboard
 * and ad buttons with taps. Results are read from PlayerPrefs, spawned overlays and printed
 * output. Waits of 86 and 35 seconds decide whether the ad button or an interstitial call acts
 * again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The sound buttons and the online buttons on the shop screen.
public class ScreenButtonTests : PlayTest
{
	const string Effects = "tap 7.5 1.5", Music = "tap 7.5 0.5", Ad = "tap 6 -4.3";

	public ScreenButtonTests () : base (false) { }

	/// <summary>
	/// Counts DestroyTatAm overlays of one loai: 0 for the effects button and 1 for the music
	/// button, as the sound test pairs them.
	/// </summary>
	static int Muted (int loai) { return All<DestroyTatAm> ().Count (d => d.loai == loai); }

	[Fact]
	public void SoundButtonsMuteAndShowTheirOverlays ()
	{
		// Odd values (1 and 9 for effects, 1 and 3 for music) carry the overlay and the even value
		// 2 removes it; the music setting already reads 1 after only the effects tap.
		Do ("tap 6.5 3.5", Effects);
		Assert.Equal (1, PlayerPrefs.GetInt ("ChinhAm"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ChinhAmNen"));
		Assert.Equal (1, Muted (0));
		Assert.Equal ("NutAmthanhTong0", All<DestroyTatAm> ().First (d => d.loai == 0).transform.parent.name);
		Do (Effects);
		Assert.Equal (2, PlayerPrefs.GetInt ("ChinhAm"));
		Assert.Equal (0, Muted (0));
		PlayerPrefs.SetInt ("ChinhAm", 98);
		// From 98, one tap gives 9, not 99.
		Do (Effects);
		Assert.Equal (9, PlayerPrefs.GetInt ("ChinhAm"));
		Assert.Equal (1, Muted (0));

		Assert.Equal (1, Muted (1));
		Do (Music);
		Assert.Equal (2, PlayerPrefs.GetInt ("ChinhAmNen"));
		Assert.Equal (0, Muted (1));
		Do (Music);
		Assert.Equal (3, PlayerPrefs.GetInt ("ChinhAmNen"));
		Assert.Equal (1, Muted (1));
	}

	[Fact]
	public void MusicAndTheJumpSoundFollowTheSettings ()
	{
		Do ("left", "left");
		AudioSource music = GameObject.FindWithTag ("NhacNen").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Assert.Equal (1, All<AmChinhAll> ().Count (a => a.loai == 1));
		PlayerPrefs.SetInt ("ChinhAm", 1);
		Frames (1);
		// Setting ChinhAm to 1 removes the loai 1 AmChinhAll within one frame.
		Assert.Equal (0, All<AmChinhAll> ().Count (a => a.loai == 1));

		Load ("Man1");
		Do ("wait 3");
		Assert.False (GameObject.FindWithTag ("NhacNen").GetComponent<AudioSource> ().isPlaying);
		PlayerPrefs.SetInt ("ChinhAm", 0);
		PlayerPrefs.SetInt ("ChinhAmNen", 1);
		int score = Diem.Score;
		Do ("left", "left");
		// Only one of the two jumps scores, since after a Man1 load the first left jump leaves the
		// score at 0, as StartTests shows.
		Assert.Equal (score + 1, Diem.Score);
		Assert.Equal (0, All<AmChinhAll> ().Count (a => a.loai == 1));
	}

	[Fact]
	public void OnlineButtonsOpenStorePagesShareAndTheLeaderboard ()
	{
		Do ("tap 6.5 3.5");
		string shown = Printed ("tap -7.5 -4.3", "tap -6 -4.3", "tap 3 -4.3");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.DrabeVia.Jump.Jumping.Go", shown);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=DrabeVia", shown);
		Assert.Contains ("open https://www.facebook.com/DrabeviaGames", shown);
		AndroidDevice.installedPackages.Add ("com.facebook.katana");
		// Once the package is listed as installed, the third button opens an app-scheme page
		// instead of the web address.
		Assert.Contains ("open fb://page/", Printed ("tap 3 -4.3"));

		Do ("tap -4.5 -4.3");
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.DrabeVia.Jump.Jumping.Go", AndroidSocialGate.lastMessage);

		// The first leaderboard tap only connects to Google Play; the second, now connected, shows
		// the leaderboard.
		Assert.DoesNotContain ("leaderboard", Printed ("tap 4.5 -4.3"));
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		Assert.Contains ("leaderboard LEADERBOARD_ID shown", Printed ("tap 4.5 -4.3"));
	}

	static bool AdLocked ()
	{
		// Locked means the collider is off, so taps miss, while the sprite still shows.
		GameObject button = GameObject.Find ("IntertitisalShow");
		return !button.GetComponent<BoxCollider> ().enabled && button.GetComponent<SpriteRenderer> ().enabled;
	}

	[Fact]
	public void TheAdButtonPaysTenCoinsThenLocksFor86Seconds ()
	{
		Do ("tap 6.5 3.5");
		Assert.False (AdLocked ());
		Assert.Contains ("interstitial", Printed (Ad));
		Assert.Empty (AndroidAdMob.Client.banners);
		Assert.Equal (10, PlayerPrefs.GetInt ("Score_Coin"));
		Assert.True (AdLocked ());
		Do (Ad);
		Assert.Equal (10, PlayerPrefs.GetInt ("Score_Coin"));

		Do ("esc", "esc", "tap 6.5 3.5");
		Assert.True (AdLocked ());
		// Reopening the screen at once keeps the lock; after 86 seconds it is lifted.
		Do ("wait 86", "esc", "esc", "tap 6.5 3.5");
		Assert.False (AdLocked ());
	}

	[Fact]
	public void AnInterstitialWithin35SecondsIsOnlyPrepared ()
	{
		OnlineManager.IntertitisalLoad ("unit");
		Frames (1);
		Assert.Contains ("interstitial shown", Printed (() => OnlineManager.IntertitisalShow ("unit")));
		Do ("wait 34");
		string early = Printed (() => OnlineManager.IntertitisalShow ("unit"));
		// 34 seconds after the first show is under 35, so the call only prepares; two more seconds
		// make 36 and it shows.
		Assert.Contains ("interstitial prepared", early);
		Assert.DoesNotContain ("shown", early);
		Do ("wait 2");
		Assert.Contains ("interstitial shown", Printed (() => OnlineManager.IntertitisalShow ("unit")));
	}
}
