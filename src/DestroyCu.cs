using UnityEngine;
public class DestroyCu : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Clears the shared flag on spawn so a value left from before does not remove the new
		// object.
		Shop.destroyCu = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Shop.destroyCu == 1) {
			Destroy (gameObject);
		}
	}
}
