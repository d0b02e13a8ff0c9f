/*
 * Keeps background music playing. While no NhacNen-tagged object exists, it rolls 1 to 4 each
 * frame and spawns NhacNen on a 2 or NhacNen1 on a 3. It then blocks further spawns until 3
 * seconds after the last roll.
 */
using UnityEngine;

public class GoiNhacNen : MonoBehaviour {
	public GameObject NhacNen;
	public GameObject NhacNen1;
	private float t;
	private bool daBatNhacNen = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject nhacnen=GameObject.FindWithTag("NhacNen");
		if(!nhacnen && daBatNhacNen){
			t=Time.time+3f;
			int rd= Random.Range(1, 5);
			if(rd==2)
			{	
				daBatNhacNen = false;
				Instantiate(NhacNen, new Vector3(0, 0, 0), Quaternion.identity);
			}
			else if(rd==3){
				daBatNhacNen = false;
				Instantiate(NhacNen1, new Vector3(0, 0, 0), Quaternion.identity);
			}
			
		}

				if(Time.time>t){
					daBatNhacNen = true ;
				}
		
	}
}
