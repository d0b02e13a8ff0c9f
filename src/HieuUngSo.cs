using UnityEngine;

/// <summary>
/// Grows the scale by 0.5 per frame until 2 or more, then shrinks it; below 1.2 scaling stops.
/// </summary>
public class HieuUngSo : MonoBehaviour {
	public float t=1.2f;
	bool khoa=true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(t>=1.2f){
			if(t<2 && khoa)
			{
				t+=0.5f;
			}
			else
			{
				khoa=false;
				t-=0.5f;
			}
		}
		transform.localScale=new Vector3(t,t,0);
	}
}
