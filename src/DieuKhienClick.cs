using UnityEngine;
/// <summary>
/// Shared jump state read by other scripts; kiemTraClick is reset on each scene start.
/// </summary>
public class DieuKhienClick : MonoBehaviour {
	public static int kiemTraClick = 0;
	public static int dungHinh;
	// Use this for initialization
	void Start () {
		kiemTraClick = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}
	public static bool ktNhay;
}
