/*
 * Slides this object left at 5 units per second once a click misses every collider or hits the
 * object named vtNutMoShop, writing click state to Sheep_Play.lanClick on the way.
 */
using UnityEngine;

public class NutMoShop : MonoBehaviour {
	private bool kt;
	private int countClick;
	// Use this for initialization
	void Start () {
		Sheep_Play.lanClick = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			countClick++;
			if (countClick == 2) {
				Sheep_Play.lanClick = 1;
			}
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.collider.gameObject.name == "vtNutMoShop") {
					Sheep_Play.lanClick = -10;
					kt = true;
				}
			} else {kt = true;}
		}
		if (kt) {
			transform.Translate (-Vector2.right * 5f * Time.deltaTime);
			// Removal also needs a second click to have been counted.
			if (this.transform.position.x < -12.48f && countClick >= 2) {
				Destroy (this.gameObject);
			}
		}
	}
}
