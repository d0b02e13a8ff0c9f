using UnityEngine;

/// <summary>
/// Destroys its object timedie seconds after Start. A value of 0 removes it at the end of the
/// frame.
/// </summary>
public class TimeDie : MonoBehaviour {

	public float timedie;
	// Use this for initialization
	void Start () {
		Destroy (this.gameObject, timedie);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
