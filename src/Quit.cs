using UnityEngine;

/// <summary>
/// Spawns the quit prompt on Back (Escape on Android).
/// </summary>
public class Quit : MonoBehaviour {
	public GameObject QuitG;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		GameObject shop = GameObject.FindWithTag("Shop");
		GameObject seroi = GameObject.FindWithTag("SeRoi");
		GameObject quit = GameObject.FindWithTag ("Quit");
		// Blocked while a shop, SeRoi or existing quit prompt is present, so at most one prompt is
		// spawned.
		if (!shop && !seroi && !quit) {
			if (Input.GetKeyUp (KeyCode.Escape)) {
				Instantiate (this.QuitG, this.QuitG.gameObject.transform.position, Quaternion.identity);
			}
		}
	}
}
