/*
 * Starts the game through Host.Program.Start and checks the splash, tutorial and Man1 jump flows
 * by the active scene, PlayerPrefs, plugin state and pillar x positions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The splash, the tutorial and jumping, from the host's start.
public class StartTests : HostTest
{
	[Fact]
	public void SplashLoadsAdsSignsInAndMovesOnByHuongDan ()
	{
		PlayerPrefs.SetInt ("BestScore", 7);
		Host.Program.Start ();
		Assert.True (AndroidAdMobController.instance.IsInterstitialLoaded);
		Assert.Equal ("YOUR_BANNER_AD_UNIT_ID", AndroidAdMob.Client.BannersUnitId);
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		// The preset best of 7 is submitted to the leaderboard during the start.
		Assert.Equal (7, GooglePlayManager.Instance.scores["YOUR_LEADERBOARD_ID"]);
		Assert.Equal ("TutorialGame", Engine.activeScene);

		// A stored HuongDan of 100 sends the start straight to Man1 and raises the value by 12 to
		// 112.
		PlayerPrefs.SetInt ("HuongDan", 100);
		Host.Program.Start ();
		Assert.Equal ("Man1", Engine.activeScene);
		Assert.Equal (112, PlayerPrefs.GetInt ("HuongDan"));
	}

	[Fact]
	public void TutorialFollowsALeftThenARightJumpThenLoadsMan1 ()
	{
		Host.Program.Start ();
		// A fresh start sets HuongDan to 99 and stays in the tutorial.
		Assert.Equal (99, PlayerPrefs.GetInt ("HuongDan"));
		GameObject hand = GameObject.Find ("hand"), light = Engine.objects.First (g => g.name == "LightToDark");
		Assert.Equal (-4.5f, hand.transform.position.x);
		Do ("left");
		Assert.Equal (4.5f, hand.transform.position.x);
		Do ("right");
		Assert.False (light.activeSelf);
		Do ("wait 0.8");
		Assert.True (light.activeSelf);
		Assert.Equal ("TutorialGame", Engine.activeScene);
		Do ("wait 1");
		Assert.Equal ("Man1", Engine.activeScene);

		// After the tutorial, the next start shows it again and the one after that goes to Man1.
		Host.Program.Start ();
		Assert.Equal ("TutorialGame", Engine.activeScene);
		Host.Program.Start ();
		Assert.Equal ("Man1", Engine.activeScene);
	}

	[Fact]
	public void JumpsMoveThePillarsOneOrTwoSpots ()
	{
		Load ("Man1");
		Transform one = GameObject.Find ("ButtonOne").transform;
		Do ("left");
		Assert.Equal (0, Diem.Score);
		Assert.True (one.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (new[] { 4.48f, 2.11f, -0.09f, -2.06f, -3.83f, -5.45f, -6.88f }, PillarXs ());

		TapOnly (-4, 0, 10);
		// The first TapOnly leaves ButtonOne scaled below 1; the second completes a one-spot jump
		// worth 1 point.
		Assert.True (one.localScale.x < 1);
		TapOnly (-4, 0, 30);
		Assert.Equal (1, Diem.Score);
		Assert.Equal (new[] { 4.48f, 2.11f, -0.09f, -2.06f, -3.83f, -5.45f }, PillarXs ().Take (6));
		Assert.Equal (1, Count ("Cot(Clone)"));

		Do ("right");
		Assert.Equal (2, Diem.Score);
		Assert.Equal (new[] { 4.48f, 2.11f, -0.09f, -2.06f, -3.83f, -5.45f }, PillarXs ().Take (6));
		// A right jump moves two spots, adding pillar clones at 4.48 and 2.11 while the first six
		// positions keep their values.
		Assert.Equal (new[] { 4.48f, 2.11f }, All<XulyCot> ().Where (p => p.name.Contains ("Clone") && p.transform.position.x > 0).Select (p => p.transform.position.x).OrderByDescending (x => x));
	}
}
