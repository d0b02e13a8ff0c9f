using UnityEngine;

public class DaMuaSuDung : MonoBehaviour {
	public int loai;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (loai == 1) {
			// FindWithTag removes one matching object per frame, so several are cleared over
			// several frames.
			GameObject sudung = GameObject.FindWithTag ("SuDung");
			if (sudung) {
				Destroy (sudung.gameObject);
			}
		}
		if (loai == 2) {
			GameObject damua = GameObject.FindWithTag ("DaMua");
			if (damua) {
				Destroy (damua.gameObject);
			}

		}
	}
}
