/*
 * Drives a crocodile's animations and effects in two modes chosen by loai, all paused while any
 * object tagged Quit exists. In mode 0, timers fire two animation triggers, and a click or an
 * overlap with the sheep leads to removal. In mode 1, a call to DestroyCaSau starts a burst of
 * Nuoc spawns and one AmAnThit sound, and the GoiNuoc methods spawn Nuoc at fixed points.
 */
using UnityEngine;

public class CaSau : MonoBehaviour {
	public GameObject AmAnThit;
	public GameObject AmCaSau;
	public int loai;
	float t;
	float t1;
	float tgoinuoc;
	public GameObject Nuoc;
	public Transform vtNuoc;

	public Transform vtNuoc1;
	public Transform vtNuoc2;

	public Transform vtNuockhiplaydie;
	public Transform CaSauCheckPlay;
	public LayerMask play;
	public Animator animator;
	bool ischeckcasau3;
	bool destroycasau2;
	bool checknuoc;
	int langoinuoc;
	float tam;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
		if (loai == 0) {
			// With a start time of 10, casau2 fires after 12 and casau3 after 16.
			t = Time.time + 2;	
			t1 = t + 4;
		} else if (loai == 1) {
			t = Time.time + 0.2f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		GameObject cuathoat = GameObject.FindWithTag ("Quit");
		if (!cuathoat) {
			if (loai == 0) {
				GameObject sheep = GameObject.FindWithTag ("Sheep");
				if (sheep) {
					if (Time.time > t || Sheep_Play.checkClick == 1) {
						animator.SetTrigger ("casau2");
						// Pushing the timer 10000 seconds ahead makes each trigger fire only once
						// in practice.
						t = Time.time + 10000;
					}
					if (Time.time > t1) {
						ischeckcasau3 = true;
						animator.SetTrigger ("casau3");
						t1 = Time.time + 10000;
					}
					// Any collider on the play layer within 0.1 units of CaSauCheckPlay flags the
					// sheep as caught.
					if (Physics2D.OverlapCircle (CaSauCheckPlay.position, 0.1f, play)) {
						Sheep_Play.caSauChenSheep = 1;
					}
					if (Sheep_Play.checkClick == 1 && destroycasau2) {
						Destroy (gameObject);
					}
					if (ischeckcasau3 && Sheep_Play.checkClick == 1) {
						ischeckcasau3 = false;
						Destroy (gameObject);
					}
				}
			} else if (loai == 1) {
				if (Time.time > t) {
					animator.SetTrigger ("casau2");
					t = Time.time + 10000;
				}
				// Passes while langoinuoc is 0 through 4, so five Nuoc copies spawn, about 0.3
				// seconds apart.
				if (checknuoc && Time.time > tgoinuoc && langoinuoc <= 4) {
					tgoinuoc = Time.time + 0.3f;
					langoinuoc += 1;
					Instantiate (Nuoc, vtNuockhiplaydie.position, Quaternion.identity);
				}
				if (checknuoc && Time.time > tam) {
					tam = Time.time + 1000;
					Instantiate (AmAnThit, vtNuockhiplaydie.position, Quaternion.identity);
				}
			}
		}
	}

	public void AmCaSau1(){
		if (loai == 1) {
			Instantiate (AmCaSau, new Vector3 (0, 0, 0), Quaternion.identity);
		}
	}

	/// <summary>
	/// Mode 0 only arms removal for the next click; mode 1 schedules the AmAnThit sound 0.3 seconds
	/// later.
	/// </summary>
	public void DestroyCaSau(){

		if (loai == 0) {
			destroycasau2 = true;
		}
		if (loai == 1) {
			checknuoc = true;
			tam = Time.time + 0.3f;
		}
	}

	public void DestroyCaSau3(){
		if (loai == 0 && Sheep_Play.checkClick == 1) {
			destroycasau2 = false;
			ischeckcasau3 = false;
		}
	}

	public void GoiNuoc(){
		Instantiate (Nuoc, vtNuoc.position, Quaternion.identity);
	}
	public void GoiNuoc1(){
		Instantiate (Nuoc, vtNuoc1.position, Quaternion.identity);
	}
	public void GoiNuoc2(){
		Instantiate (Nuoc, vtNuoc2.position, Quaternion.identity);
	}
}
