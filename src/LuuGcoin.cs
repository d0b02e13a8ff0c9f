/*
 * Loads the stored Score_Coin into static gCoin at start. Each frame it writes gCoin back whenever
 * the two differ, so any other write to Score_Coin is overwritten unless gCoin changes too.
 */
using UnityEngine;

public class LuuGcoin : MonoBehaviour {
	public static int gCoin;

	void Start () {
		gCoin = PlayerPrefs.GetInt("Score_Coin");

	}
	

	void Update () {
		if(gCoin != PlayerPrefs.GetInt("Score_Coin"))
		{
			PlayerPrefs.SetInt("Score_Coin",gCoin);
		}
	}
}
