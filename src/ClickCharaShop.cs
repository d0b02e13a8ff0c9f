/*
 * Maps a shop cell's row and colum to a character index and reacts to clicks on it: clicking the
 * character already chosen sets Shop.goi2ham, while any other cell stores its row and colum in
 * QuanlyVtShop.
 */
using UnityEngine;

public class ClickCharaShop : MonoBehaviour {
	public int row;
	public int colum;
	public int ktcr;
	// Use this for initialization
	void Start () {
		// For example, row 1 and colum 2 give 12 and so index 6; unlisted cells keep the inspector
		// value of ktcr.
		switch (row * 10 + colum) {
		case 0:
			ktcr = 0;
			break;
		case 1:
			ktcr = 1;
			break;
		case 2:
			ktcr = 2;
			break;
		case 3:
			ktcr = 3;
			break;
		case 10:
			ktcr = 4;
			break;
		case 11:
			ktcr = 5;
			break;
		case 12:
			ktcr = 6;
			break;
		case 13:
			ktcr = 7;
			break;
		case 20:
			ktcr = 8;
			break;
		case 21:
			ktcr = 9;
			break;
		case 22:
			ktcr = 10;
			break;
		case 23:
			ktcr = 11;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Vector3 vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (Mathf.Abs (transform.position.x - vt.x) < 0.7f) {
				if (Mathf.Abs(transform.position.y - vt.y) < 0.7f) {
					if (ktcr == PlayerPrefs.GetInt ("ChonChoi")) {
						Shop.goi2ham = 1;

					} else {
						QuanlyVtShop.mainClick = 1;
						QuanlyVtShop.rowclick = row;
						QuanlyVtShop.columclick = colum;


					}
				}	
			}
		}
	}
}
