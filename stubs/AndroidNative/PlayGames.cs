// Stand-in for the Android plug-in's Play Games sign-in, leaderboards and achievements: connecting
// succeeds at once, scores and achievements are kept here, and a show call prints what it would show.
using System.Collections.Generic;
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection {
	private static GooglePlayConnection _instance;
	public static GooglePlayConnection Instance {
		get { if (_instance == null) _instance = new GooglePlayConnection (); return _instance; }
	}
	public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;

	public void Connect () {
		State = GPConnectionState.STATE_CONNECTED;
		Debug.Log ("Play Games: signed in");
	}
}

public class GooglePlayManager {
	private static GooglePlayManager _instance;
	public static GooglePlayManager Instance {
		get { if (_instance == null) _instance = new GooglePlayManager (); return _instance; }
	}

	public Dictionary<string, long> scores = new Dictionary<string, long> ();
	public HashSet<string> unlocked = new HashSet<string> ();

	public void SubmitScoreById (string leaderboardId, long score) {
		// Each submit overwrites the kept score, even with a lower one, whereas a Play Games
		// leaderboard keeps the player's best.
		scores[leaderboardId] = score;
		Debug.Log ("Play Games: score " + score + " submitted to " + leaderboardId);
	}

	public void ShowLeaderBoardById (string leaderboardId) {
		long score;
		scores.TryGetValue (leaderboardId, out score);
		Debug.Log ("Play Games: leaderboard " + leaderboardId + " shown, score " + score);
	}

	public void GetAchievement (string achievementId) {
		Debug.Log ("Play Games: achievement " + achievementId + (unlocked.Contains (achievementId) ? " unlocked" : " locked"));
	}

	public void UnlockAchievementById (string achievementId) {
		unlocked.Add (achievementId);
		Debug.Log ("Play Games: achievement " + achievementId + " unlocked");
	}

	public void ShowAchievementsUI () {
		Debug.Log ("Play Games: achievements shown, " + unlocked.Count + " unlocked");
	}
}
