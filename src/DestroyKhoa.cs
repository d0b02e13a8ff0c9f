using UnityEngine;

public class DestroyKhoa : MonoBehaviour {
	public int loai;
	// Use this for initialization
	void Start () {
		// Resets the shared flag on spawn; every lock watching it is removed when it is set to 1.
		QuanlyVtShop.destroyhetkhoa = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (QuanlyVtShop.destroyhetkhoa == 1 || Shop.destroyQlyChara == 1) {
			Destroy (gameObject);
		}
	}
}
