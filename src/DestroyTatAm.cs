/*
 * Removes its object once sound is on again (loai 0) or when it is clicked (loai 1).
 */
using UnityEngine;

public class DestroyTatAm : MonoBehaviour {
	public int loai;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		if (loai == 0) {
			// An unset key reads 0, which is even, so the object is removed at once.
			if (PlayerPrefs.GetInt ("ChinhAm") % 2 == 0) {
				Destroy (gameObject);
			}
		}
		if (loai == 1) {
			if (Input.GetMouseButtonDown (0)) {
				Vector3 vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				if (Mathf.Abs(vt.x - transform.position.x) < 0.6f) {
					if (Mathf.Abs(vt.y - transform.position.y) < 0.3f) {
						Destroy (gameObject);
					}
				}		
			}
		}
	}
}
