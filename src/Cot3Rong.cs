/*
 * Removes or hides a column piece when the player clicks while it sits left of a threshold, with
 * the behaviour set by loai.
 */
using UnityEngine;

public class Cot3Rong : MonoBehaviour {
	public int loai;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (loai == 0) {
			if (this.transform.position.x < -2.1f) {
				Vector3 vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				if (Input.GetMouseButtonDown (0)) {
					// && binds tighter than ||, so either a right-half click or the jump flag with
					// kiemTraClick 2 is enough.
					if (vt.x > 0 || DieuKhienClick.ktNhay == true && DieuKhienClick.kiemTraClick == 2) {
						Destroy (gameObject);
					}
				}
			}
			// Exact float equality, so ischeckRong is set only on a frame where x is exactly
			// -3.83.
			if (transform.position.x == -3.83f) {
				Sheep_Play.ischeckRong = true;
			}
				
		}else if(loai == 1){
			// Tests the parent's position and moves this piece to (-10,-10) instead of destroying
			// it.
			if (this.transform.parent.position.x < -2.1f) {
				Vector3 vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				if (Input.GetMouseButtonDown (0)) {
					if (vt.x > 0) {
						transform.position = new Vector3 (-10, -10, 0);
					}
				}
			}
		}
		if (loai == 20) {
			if (this.transform.position.x < -2.0f) {
				Vector3 vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				if (Input.GetMouseButtonDown (0)) {
					if (vt.x > 0) {
						Destroy (gameObject);
					}
				}
			}
			if (transform.position.x == -3.83f) {
				Sheep_Play.ischeckRong = true;
			}
		
		}

	}

}
