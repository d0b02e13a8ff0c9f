/*
 * Works as a sound toggle chosen by loai: a left click inside its box adds one to a PlayerPrefs
 * counter (ChinhAm for 0, ChinhAmNen for 1), and an odd count spawns tatAm as a child on itself,
 * with khoa or khoaNen allowing only one spawn per odd stretch.
 */
using UnityEngine;

public class NutAmthanhTong : MonoBehaviour {
	public int loai;
	public GameObject tatAm;

	private bool khoa = true;
	private bool khoaNen = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// The hit box is 1.2 by 0.6 world units centred on the button.
			if (Mathf.Abs (pos.x - this.transform.position.x) < 0.6f) {
				if (Mathf.Abs (pos.y - this.transform.position.y) < 0.3f) {
					if (loai == 0) {
						int us = PlayerPrefs.GetInt ("ChinhAm");
						PlayerPrefs.SetInt ("ChinhAm", us + 1);
						this.khoa = true;
					}
				}
			}
		}

		if (loai == 0 && PlayerPrefs.GetInt ("ChinhAm") % 2 == 1 && khoa==true) {
			// At 99 the counter drops to 9, which keeps it odd while bounding its growth.
			if (PlayerPrefs.GetInt ("ChinhAm") == 99) {
				 PlayerPrefs.SetInt ("ChinhAm", 9);
			}
			khoa = false;
			PlayerPrefs.SetInt ("ChinhAmNen", 1);//- vô hiệu hóa bản nhạc nền
			GameObject g1 = Instantiate (tatAm, this.transform.position, Quaternion.identity);
			g1.transform.parent = this.gameObject.transform;
		}
		if (loai == 1) {
			if (Input.GetMouseButtonDown (0)) {
				Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				if (Mathf.Abs (pos.x - this.transform.position.x) < 0.6f) {
					if (Mathf.Abs (pos.y - this.transform.position.y) < 0.3f) {
						int us = PlayerPrefs.GetInt ("ChinhAmNen");
						PlayerPrefs.SetInt ("ChinhAmNen", us + 1);
					}
				}
			}

			if (PlayerPrefs.GetInt ("ChinhAmNen") % 2 == 1 && khoaNen == true) {//- vô hiệu hóa bản nhạc nền
				khoaNen = false;
				GameObject g1 = Instantiate (tatAm, this.transform.position, Quaternion.identity);
				g1.transform.parent = this.gameObject.transform;
			}else
			if(PlayerPrefs.GetInt ("ChinhAmNen") % 2 == 0){
				khoaNen = true;
			}
		
		}
	}
}
