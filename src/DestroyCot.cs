using UnityEngine;

public class DestroyCot : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter2D(Collider2D a) {
		if (a.gameObject.tag == "DestroyCot")
		{
			Destroy(gameObject);
		}
	}
}
