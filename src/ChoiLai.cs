/*
 * Spawns the Okey object and the chosen playable character at their marker positions, then removes
 * itself. The character comes from the saved ChonChoi index, 0 to 11, each value naming one of
 * twelve prefab fields in declaration order; any other value spawns only Okey.
 */
using UnityEngine;

public class ChoiLai : MonoBehaviour {
	public Transform vtOkey;
	public Transform vtPlay;

	public GameObject Okey;

	public GameObject Cuu_00;
	public GameObject KimNguu_01;
	public GameObject SongTu_02;
	public GameObject CuGiai_03;

	public GameObject SuTu_10; 
	public GameObject XuNu_11; 
	public GameObject ThienBinh_12;
	public GameObject ThanNong_13;

	public GameObject NhanMa_20;
	public GameObject MaKet_21;
	public GameObject BaoBinh_22;
	public GameObject SongNgu_23;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Destroy at the end of Update takes effect after this frame, so these spawns happen in a
		// single frame.
		Instantiate (Okey,vtOkey.position,Quaternion.identity);

		// Case numbers follow field order, so 6 gives ThienBinh_12, the same index ClickCharaShop
		// assigns to row 1, colum 2.
		switch (PlayerPrefs.GetInt ("ChonChoi")) {
		case 0:
			Instantiate (Cuu_00,vtPlay.position,Quaternion.identity );
			break;
		case 1:
			Instantiate (KimNguu_01,vtPlay.position,Quaternion.identity );
			break;
		case 2:
			Instantiate (SongTu_02,vtPlay.position,Quaternion.identity );
			break;
		case 3:
			Instantiate (CuGiai_03,vtPlay.position,Quaternion.identity );
			break;
		case 4:
			Instantiate (SuTu_10,vtPlay.position,Quaternion.identity );
			break;
		case 5:
			Instantiate (XuNu_11,vtPlay.position,Quaternion.identity );
			break;
		case 6:
			Instantiate (ThienBinh_12,vtPlay.position,Quaternion.identity );
			break;
		case 7:
			Instantiate (ThanNong_13,vtPlay.position,Quaternion.identity );
			break;
		case 8:
			Instantiate (NhanMa_20,vtPlay.position,Quaternion.identity );
			break;
		case 9:
			Instantiate (MaKet_21,vtPlay.position,Quaternion.identity );
			break;
		case 10:
			Instantiate (BaoBinh_22,vtPlay.position,Quaternion.identity );
			break;
		case 11:
			Instantiate (SongNgu_23,vtPlay.position,Quaternion.identity );
			break;

		}

		Destroy (gameObject);
	}
}
