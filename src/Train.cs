/*
 * Runs a two-step tutorial: it counts visits in the HuongDan preference, moves the hand and arrow
 * markers to their first pose, advances them on DieuKhienClick's first click, and after the second
 * click hides itself and, through timed Invokes, shows LightToDark and loads Man1 with scores
 * reset.
 */
using UnityEngine;

public class Train : MonoBehaviour
{
	[SerializeField] private GameObject hand_Obj;
	[SerializeField] private GameObject arrow_Obj;
	[SerializeField] private GameObject LightToDark;
	[SerializeField] private Transform[] posArrow;
	[SerializeField] private Transform[] posHand;
	private int a;

	void Start()
	{
		// A missing key reads as 98, so the first run stores 99.
		int gd = PlayerPrefs.GetInt("HuongDan", 98);
		PlayerPrefs.SetInt("HuongDan", gd + 1);
		Invoke("SetPosStart",0.01f);
	}

	private void SetPosStart()
	{
		SetPosObj(hand_Obj,posHand[0]);
		SetPosObj(arrow_Obj,posArrow[0]);
	}

	private void SetPosObj(GameObject obj, Transform pos)
	{
		obj.transform.position = pos.position;
		obj.transform.rotation = pos.rotation;
		obj.transform.localScale = pos.localScale;
	}

	void Update()
	{
		if (DieuKhienClick.ktNhay)
		{
			if (DieuKhienClick.kiemTraClick == 1 && a == 0)
			{
				a = 1;
				SetPosObj(hand_Obj,posHand[1]);
				SetPosObj(arrow_Obj,posArrow[1]);
			}
	
			if (DieuKhienClick.kiemTraClick == 2 && a == 1)
			{
				a = 2;
				Invoke("LoadScensePlayGame",1.2468f);
				this.gameObject.SetActive(false);
			}	
		}
	}

	void LoadScensePlayGame()
	{
		LightToDark.SetActive(true);
		Invoke("LoadScenePlay",1);
	}

	void LoadScenePlay()
	{
		DieuKhienClick.dungHinh = 0;
		Diem.Score = 0;
		Diem.ScoreCoin = 0;
		Application.LoadLevel("Man1");
	}
}
