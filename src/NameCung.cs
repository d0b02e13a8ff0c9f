using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// No behaviour of its own.
/// </summary>
public class NameCung : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
