/*
 * Tracks score and coins and draws each number as a row of digit sprites. Update watches the
 * static Score, saves it and the best score to PlayerPrefs, and spawns the high-score column once
 * the player gets near the best. Touching a Coin-tagged object raises both the run's coin count
 * and the stored coin total. CHTS and CHTS_Coin split a number into digits centred on a point,
 * then hand each digit to HienThiScore or HienThiScore_Coin to instantiate its prefab.
 */
using UnityEngine;
public class Diem : MonoBehaviour {

	public GameObject AmAnXu;
	public static int ScoreCoin = 0;
	public Transform vtDiem;
	public Transform vtCoin;
	public GameObject HieuUngCoin;
	public GameObject CotHighScore;
	public static int Score;
	public GameObject SoCoin0;
	public GameObject SoCoin01;
	public GameObject SoCoin02;
	public GameObject SoCoin03;
	public GameObject SoCoin04;
	public GameObject SoCoin05;
	public GameObject SoCoin06;
	public GameObject SoCoin07;
	public GameObject SoCoin08;
	public GameObject SoCoin09;
	public GameObject So0;
	public GameObject So1;
	public GameObject So2;
	public GameObject So3;
	public GameObject So4;
	public GameObject So5;
	public GameObject So6;
	public GameObject So7;
	public GameObject So8;
	public GameObject So9;
	int checkhighscore;
	/// <summary>
	/// Holds the next score value to draw. Update acts only when Score equals it and then raises it
	/// by one, so each value from 1 upward is handled once, as it is reached.
	/// </summary>
	int checkScore=1;
	/// <summary>
	/// Latch that lets this instance spawn the high-score column only once.
	/// </summary>
	bool khoahighscore=true;
	/// <summary>
	/// Half the gap between digit centres, so neighbouring digits sit 2 * toadox = 0.23 apart.
	/// </summary>
	float toadox =0.115f;



	int ktAmDiemCao;
	// Use this for initialization
	void Start () {
		ktAmDiemCao = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Score == checkScore) {
			PlayerPrefs.SetInt("Diem",Score);
			CHTS(Score,vtDiem.position.x,vtDiem.position.y);
			checkScore++;
			// BestScore is raised as soon as Score passes it, so the check below compares against
			// the updated best.
			if (Score > PlayerPrefs.GetInt("BestScore"))
			{
				if(ktAmDiemCao==0)
				{
					ktAmDiemCao = 1;
				}
				PlayerPrefs.SetInt("BestScore",Score);
			}
			// Example: with best 20, score 16 passes because 16 > 15. With no best saved, the
			// first point sets best to 1 and passes too.
			if(Score>PlayerPrefs.GetInt("BestScore")-5)
			{
				checkhighscore=1;
			}

		}
		if (checkhighscore==1 && (khoahighscore==true))
		{
			khoahighscore=false;
			Instantiate(CotHighScore, new Vector3(11, CotHighScore.transform.position.y, CotHighScore.transform.position.z), Quaternion.identity);
		}

	}

	/// <summary>
	/// ScoreCoin is static, so every Diem instance shares it. Score_Coin in PlayerPrefs keeps the
	/// stored total, and CoinVuaChoi holds this run's count.
	/// </summary>
	void OnTriggerEnter2D(Collider2D a) {
		if (a.gameObject.tag == "Coin") {
			Instantiate(AmAnXu, new Vector3(0,0,0), Quaternion.identity);
			ScoreCoin++;
			Instantiate(HieuUngCoin, a.gameObject.transform.position, Quaternion.identity);
			int GC = PlayerPrefs.GetInt("Score_Coin");
			PlayerPrefs.SetInt("Score_Coin", GC + 1);
			CHTS_Coin(ScoreCoin,vtCoin.position.x,vtCoin.position.y);

			PlayerPrefs.SetInt("CoinVuaChoi",ScoreCoin);

			Destroy(a.gameObject);
		}
	}
	/// <summary>
	/// Splits CDiem into thousands a, hundreds b, tens c and ones, then picks the layout from the
	/// highest non-zero digit (t = toadox). For example, 1234 draws 1, 2, 3, 4 at x - 3t, x - t, x
	/// + t, x + 3t, and 507 draws 5, 0, 7 at -2t, 0, +2t, keeping the inner zero. From 10000 up, a
	/// is 10 or more and draws nothing in its place.
	/// </summary>
	void CHTS_Coin(int CDiem,float ToaDox1,float ToaDoy1)
	{
		int a=CDiem/1000;
		int b=(CDiem-a*1000)/100;
		int c=(CDiem-a*1000-b*100)/10;
		CDiem=CDiem%10;
		if (a>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox*3, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1-toadox, ToaDoy1, 0);
			Vector3 toado2=new Vector3(ToaDox1+toadox, ToaDoy1, 0);
			Vector3 toado1=new Vector3(ToaDox1+toadox*3, ToaDoy1, 0);
			HienThiScore_Coin(b,toado3);
			HienThiScore_Coin(c,toado2);
			HienThiScore_Coin(CDiem,toado1);
			HienThiScore_Coin(a,toado4);
		}
		else if (b>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox*2, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1, ToaDoy1, 0);
			Vector3 toado2=new Vector3(ToaDox1+toadox*2, ToaDoy1, 0);
			HienThiScore_Coin(b,toado4);
			HienThiScore_Coin(c,toado3);
			HienThiScore_Coin(CDiem,toado2);
		}
		else if (c>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1+toadox, ToaDoy1, 0);
			HienThiScore_Coin(c,toado4);
			HienThiScore_Coin(CDiem,toado3);
		}
		else
		{
			Vector3 toado3=new Vector3(ToaDox1, ToaDoy1, 0);
			HienThiScore_Coin(CDiem,toado3);
		}
	}

	/// <summary>
	/// Maps 0 to 9 to its coin-digit prefab; any other value instantiates nothing.
	/// </summary>
	void HienThiScore_Coin(int so,Vector3 vt)
	{
		if (so==1)
		{
			Instantiate(SoCoin01, vt, Quaternion.identity);
		}
		else if(so==2)
		{
			Instantiate(SoCoin02, vt, Quaternion.identity);
		}
		else if(so==3)
		{
			Instantiate(SoCoin03, vt, Quaternion.identity);
		}
		else if(so==4)
		{
			Instantiate(SoCoin04, vt, Quaternion.identity);
		}
		else if(so==5)
		{
			Instantiate(SoCoin05, vt, Quaternion.identity);
		}
		else if(so==6)
		{
			Instantiate(SoCoin06, vt, Quaternion.identity);
		}
		else if(so==7)
		{
			Instantiate(SoCoin07, vt, Quaternion.identity);
		}
		else if(so==8)
		{
			Instantiate(SoCoin08, vt, Quaternion.identity);
		}
		else if(so==9)
		{
			Instantiate(SoCoin09, vt, Quaternion.identity);
		}
		else if(so==0)
		{
			Instantiate(SoCoin0, vt, Quaternion.identity);
		}
	}
	/// <summary>
	/// Uses the same digit split and layout as CHTS_Coin, but draws with the So0 to So9 prefabs.
	/// </summary>
	void CHTS(int CDiem,float ToaDox1,float ToaDoy1)
	{
		int a=CDiem/1000;
		int b=(CDiem-a*1000)/100;
		int c=(CDiem-a*1000-b*100)/10;
		CDiem=CDiem%10;
		if (a>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox*3, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1-toadox, ToaDoy1, 0);
			Vector3 toado2=new Vector3(ToaDox1+toadox, ToaDoy1, 0);
			Vector3 toado1=new Vector3(ToaDox1+toadox*3, ToaDoy1, 0);
			HienThiScore(b,toado3);
			HienThiScore(c,toado2);
			HienThiScore(CDiem,toado1);
			HienThiScore(a,toado4);
		}
		else if (b>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox*2, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1, ToaDoy1, 0);
			Vector3 toado2=new Vector3(ToaDox1+toadox*2, ToaDoy1, 0);
			HienThiScore(b,toado4);
			HienThiScore(c,toado3);
			HienThiScore(CDiem,toado2);
		}
		else if (c>0)
		{
			Vector3 toado4=new Vector3(ToaDox1-toadox, ToaDoy1, 0);
			Vector3 toado3=new Vector3(ToaDox1+toadox, ToaDoy1, 0);
			HienThiScore(c,toado4);
			HienThiScore(CDiem,toado3);
		}
		else
		{
			Vector3 toado3=new Vector3(ToaDox1, ToaDoy1, 0);
			HienThiScore(CDiem,toado3);
		}
	}
	
	void HienThiScore(int so,Vector3 vt)
	{

		if (so==1)
		{
			Instantiate(So1, vt, Quaternion.identity);
		}
		else if(so==2)
		{
			Instantiate(So2, vt, Quaternion.identity);
		}
		else if(so==3)
		{
			Instantiate(So3, vt, Quaternion.identity);
		}
		else if(so==4)
		{
			Instantiate(So4, vt, Quaternion.identity);
		}
		else if(so==5)
		{
			Instantiate(So5, vt, Quaternion.identity);
		}
		else if(so==6)
		{
			Instantiate(So6, vt, Quaternion.identity);
		}
		else if(so==7)
		{
			Instantiate(So7, vt, Quaternion.identity);
		}
		else if(so==8)
		{
			Instantiate(So8, vt, Quaternion.identity);
		}
		else if(so==9)
		{
			Instantiate(So9, vt, Quaternion.identity);
		}
		else if(so==0)
		{
			Instantiate(So0, vt, Quaternion.identity);
		}
	}
}
