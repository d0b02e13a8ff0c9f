using UnityEngine;

public class DestroyHienThi : MonoBehaviour {
	public int loai;
	// Use this for initialization
	void Start () {
		// Each loai resets only its own flag, so the two groups are cleared independently.
		if (loai == 0) {
			Shop.destroyHienThi = 0;
		}
		if (loai == 1) {
			Shop.destroyDiemCoinTong = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (loai == 0) {
			if (Shop.destroyHienThi == 1) {
				Destroy (gameObject);
			}
		} else if (loai == 1) {
			if (Shop.destroyDiemCoinTong == 1) {
				Destroy (gameObject);
			}
		}
	
	}
}
