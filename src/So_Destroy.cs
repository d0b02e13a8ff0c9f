using UnityEngine;

/// <summary>
/// A digit sprite that removes itself as soon as the counter it shows advances by exactly one from
/// its value at spawn.
/// </summary>
public class So_Destroy : MonoBehaviour {

	int checkDiem;
	int checkCoin;
	public int loai;		// loai = 0: hien thi diem, 1 = hien thi coin
	// Use this for initialization
	void Start () {
		// Stores the next expected value. A counter that jumps by more than one, or is reset, does
		// not match.
		checkDiem = (Diem.Score+1);
		checkCoin = (Diem.ScoreCoin+1);
	}

	void Update () {
		if(loai == 0){
			if (Diem.Score == checkDiem) {
				checkDiem = (checkDiem + 1);
				Destroy (gameObject);
			}
		}else if(loai == 1){
			if (Diem.ScoreCoin == checkCoin) {
				checkCoin = (checkCoin + 1);
				Destroy (gameObject);
			}
			
		}
	}
}
