using UnityEngine;

public class DestroyBongTrang : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Disappears as soon as any object tagged Shop exists.
		GameObject shop = GameObject.FindWithTag ("Shop");
		if (shop) {
			Destroy (gameObject);
		}
	}
}
