using UnityEngine;

public class DestroyShop1bGcoin : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Resets the flag so this object survives until the shop sets it to 1 again.
		Shop.destroyShop1b = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Shop.destroyShop1b == 1) {
			Destroy (gameObject);
		}
	}
}
