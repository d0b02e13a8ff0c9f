/*
 * Presets PlayerPrefs or the score, drives jumps with Do, then reads back counters, stored prefs
 * and counts of spawned clones.
 */
using UnityEngine;
using Xunit;

// Score, digits, best score, coins, the high-score marker and achievements.
public class ScoreTests : PlayTest
{
	[Fact]
	public void JumpsScoreAndACoinIsPickedUp ()
	{
		// The coin sits at x -2.06, the fourth pillar position listed in StartTests, and the first
		// left jump collects it.
		GameObject coin = Object.Instantiate (All<GoiCot> ()[0].Coin, new Vector3 (-2.06f, -1.2f, 0), Quaternion.identity);
		Do ("left");
		Assert.Equal (1, Diem.Score);
		Assert.Equal (1, PlayerPrefs.GetInt ("Diem"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BestScore"));
		Assert.Equal (1, Count ("So1(Clone)"));
		Assert.True (coin == null);
		Assert.Equal (1, Diem.ScoreCoin);
		Assert.Equal (1, PlayerPrefs.GetInt ("Score_Coin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CoinVuaChoi"));
		Assert.Equal (1, Count ("SoCoin01(Clone)"));
		Assert.Equal (1, Count ("HieuUngCoin(Clone)"));

		// After the second jump and a one-second wait, the So1 digit is replaced by So2 and the
		// coin effect has gone.
		Do ("left", "wait 1");
		Assert.Equal (2, Diem.Score);
		Assert.Equal (0, Count ("So1(Clone)"));
		Assert.Equal (1, Count ("So2(Clone)"));
		Assert.Equal (0, Count ("HieuUngCoin(Clone)"));
	}

	[Fact]
	public void TheHighScoreMarkerComesOnceWithinFiveOfTheBest ()
	{
		PlayerPrefs.SetInt ("BestScore", 7);
		// With a best of 7, a score of 1 is six short and shows no marker; three jumps in, the
		// score is four short and the marker appears.
		Do ("left");
		Assert.Equal (0, Count ("CotHighScore(Clone)"));
		Do ("left", "left");
		Assert.Equal (1, Count ("CotHighScore(Clone)"));
		Assert.Equal (0, Count ("PhaoHoa(Clone)"));
		Do ("left", "left", "left", "left");
		Assert.Equal (1, Count ("CotHighScore(Clone)"));
		Assert.Equal (1, Count ("PhaoHoa(Clone)"));
		Assert.Equal (1, Count ("AmDiemCao(Clone)"));
	}

	[Fact]
	public void ANewBestOfFiftyUnlocksItsAchievement ()
	{
		OnlineManager.ConnectGoogle ();
		PlayerPrefs.SetInt ("BestScore", 49);
		Diem.Score = 49;
		Do ("left");
		Assert.Equal (50, PlayerPrefs.GetInt ("BestScore"));
		Assert.Contains ("ACHIEVEMENT_ID_SCORE_50", GooglePlayManager.Instance.unlocked);
		Do ("left");
		Assert.Single (GooglePlayManager.Instance.unlocked);
	}
}
