/*
 * Plays Man1 from just after the first tap, swaps single pillars for hazard prefabs with Place,
 * drives the host with typed commands such as left, right and wait, then checks the outcome.
 * Results are read from the animator trigger names recorded in Engine.triggers, the static score
 * fields of Diem and counts of live objects by name. Load resets neither the recorded triggers nor
 * the static scores, so a test that reloads Man1 clears or sets them itself.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Holes, special pillars, the crocodile and death; the pillar rules they rest on.
public class HazardTests : PlayTest
{
	/// <summary>
	/// Any recorded entry that ends in the given name counts, whatever text comes before it.
	/// </summary>
	static bool Triggered (string trigger) { return Engine.triggers.Any (t => t.EndsWith (trigger)); }

	[Fact]
	public void AHoleUnderTheCharacterKillsItAndShowsTheSummary ()
	{
		OnlineManager.ConnectGoogle ();
		Place ("Cot3Rong", -2.06f);
		PlayerPrefs.SetInt ("BestScore", 4);
		Diem.ScoreCoin = 3;
		Do ("left", "wait 1");
		Assert.True (Triggered ("roi1"));
		Assert.True (Triggered ("die"));
		Assert.Equal (4, GooglePlayManager.Instance.scores["LEADERBOARD_ID_BEST_SCORE"]);
		Assert.Null (Character ());
		Assert.Equal (1, Count ("Shop1(Clone)"));
		Assert.Equal (0, Diem.Score);
		Assert.Equal (0, Diem.ScoreCoin);
		Do ("wait 4");
		Assert.Equal (5, Count ("Nuoc(Clone)"));
		Assert.Equal (1, Count ("AmAnThit(Clone)"));
	}

	[Theory]
	[InlineData ("Cot3Rong")]
	[InlineData ("Cot5Bang")]
	public void ARightTapJumpsAHoleOrAnIcyPillarOneSpotAhead (string kind)
	{
		Place (kind, -2.06f);
		Do ("right", "wait 1");
		Assert.Equal (1, Diem.Score);
		Assert.False (Triggered ("truot"));
		Assert.False (Triggered ("roi1"));
		Assert.False (Triggered ("die"));
		Assert.NotNull (Character ());
	}

	[Fact]
	public void AFallingPillarDropsACharacterThatStays ()
	{
		Place ("Cot4roiXuong", -2.06f);
		Do ("left");
		Assert.False (Triggered ("roi2"));
		Do ("wait 0.5");
		Assert.True (Triggered ("roi2"));

		// Load does not empty Engine.triggers, so without this the roi2 from the first half would
		// satisfy the check below.
		Engine.triggers.Clear ();
		Load ("Man1");
		Do ("left");
		Place ("Cot4roiXuong", -2.06f);
		int score = Diem.Score;
		TapOnly (-4, 0, 20);
		Do ("left", "wait 1");
		Assert.False (Triggered ("roi2"));
		Assert.Equal (score + 2, Diem.Score);
	}

	[Fact]
	public void TheCrocodileBitesACharacterThatKeepsStill ()
	{
		Do ("left", "wait 6");
		Assert.Equal (1, Count ("CaSau(Clone)"));
		Assert.False (Triggered ("die"));
		Do ("wait 7");
		Assert.True (Triggered ("casau3"));
		Assert.True (Triggered ("die"));
		Assert.Equal (1, Count ("Shop1(Clone)"));
	}

	[Fact]
	public void AJumpAfterTheCrocodileSurfacesSendsItAway ()
	{
		Do ("left", "wait 9");
		Assert.True (Triggered ("casau2"));
		Do ("left", "wait 1");
		Assert.Equal (0, Count ("CaSau(Clone)"));
		Assert.False (Triggered ("die"));
	}

	[Fact]
	public void TheMovingPillarCarriesTheCharacterOverItsGap ()
	{
		Place ("Cot6Dichuyen", -2.06f);
		GameObject gap = Place ("Cot6Rong", -0.09f);
		Do ("left", "wait 1");
		// A destroyed GameObject compares equal to null through Object's operator, so this passes
		// once the gap pillar has been destroyed.
		Assert.True (gap == null);
		Assert.Equal (0, Cot2_CheckPlay.detroyCot6Rong);
		Assert.Equal (1, Diem.Score);
		Do ("left");
		Assert.Equal (2, Diem.Score);
		Assert.False (Triggered ("roi1"));

		Load ("Man1");
		Do ("left");
		Place ("Cot6Rong", -2.06f);
		Do ("left", "wait 1");
		Assert.True (Triggered ("roi1"));
	}

	[Fact]
	public void PillarKindsFollowTheScoreBand ()
	{
		Diem.Score = 504;
		Do ("left");
		Assert.Equal (1, Count ("Cot(Clone)"));
		Assert.Equal (1, Count ("Coin(Clone)"));

		Load ("Man1");
		Do ("left");
		Diem.Score = 505;
		Do ("left");
		Assert.Equal (0, Count ("Cot(Clone)"));
	}

	[Fact]
	public void APillarThatDidNotAdvanceTakesASecondStep ()
	{
		XulyCot stuck = All<XulyCot> ().First (p => Mathf.Abs (p.transform.position.x - 2.11f) < 0.01f);
		// Writes the private field on the pillar at 2.11; with that value, the left tap is
		// expected to move this pillar to -2.06, so two pillars then stand there.
		typeof (XulyCot).GetField ("xuLyLoiCot", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (stuck, -0.09f);
		Do ("left");
		Assert.Equal (-2.06f, stuck.transform.position.x, 2);
		Assert.Equal (new[] { 4.48f, 2.11f, -2.06f, -2.06f }, PillarXs ().Take (4));

		// A new pillar's first step, here 2.11 to -0.09, is not taken for a stuck one.
		Assert.Equal (-0.09f, Place ("Cot", 2.11f).transform.position.x, 2);
	}
}
