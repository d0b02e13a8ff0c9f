/*
 * Plays or stops the attached AudioSource from saved settings: an odd ChinhAm silences it, and for
 * loai 1 an odd ChinhAmNen does too, which also removes the object.
 */
using UnityEngine;

public class AmChinhAll : MonoBehaviour {

	public int loai;
	// Use this for initialization
	void Start () {
		if (loai == 0) {//am back
			if (PlayerPrefs.GetInt ("ChinhAm") % 2 == 1) {
				GetComponent<AudioSource> ().Stop ();
			} else {
				GetComponent<AudioSource> ().Play ();
			}
		}
		if (loai == 1) {//am nhay
			if (PlayerPrefs.GetInt ("ChinhAmNen") % 2 == 1 || PlayerPrefs.GetInt ("ChinhAm") % 2 == 1) {
				// Destroy takes effect at the end of the frame, so the Stop call below still runs.
				Destroy (gameObject);
				GetComponent<AudioSource> ().Stop ();
			} else {
				GetComponent<AudioSource> ().Play ();
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (loai == 1) {
			if (PlayerPrefs.GetInt ("ChinhAmNen") % 2 == 1 || PlayerPrefs.GetInt ("ChinhAm") % 2 == 1) {
				Destroy (gameObject);
				GetComponent<AudioSource> ().Stop ();
			}
		}
	}
}
