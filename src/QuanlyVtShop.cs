/*
 * Runs a grid of 12 buyable slots, 3 rows by 4 columns, whose states live in PlayerPrefs keys vt00
 * to vt23: 3 is locked, 2 is owned and 1 is in use. A click recorded through the static mainClick,
 * rowclick and columclick fields reaches MainClickShop on the next Update, which pays for locked
 * slots with Score_Coin, moves the in-use mark and saves the new states. After each change, and
 * once on the first frame, a KhoaDong, KhoaMo or DauV prefab is spawned at every slot's transform.
 */
using UnityEngine;

public class QuanlyVtShop : MonoBehaviour {
	public GameObject DaMo;
	public GameObject SuDung;
	public static int destroyhetkhoa=0;
	public Transform Vt00;	public Transform Vt01;	public Transform Vt02;	public Transform Vt03;
	public Transform Vt10;	public Transform Vt11;	public Transform Vt12;	public Transform Vt13;
	public Transform Vt20;	public Transform Vt21;	public Transform Vt22;	public Transform Vt23;

	public GameObject KhoaDong;
	public GameObject KhoaMo;
	public GameObject DauV;
	/// <summary>
	/// Setting this to 1 with rowclick and columclick makes the next Update handle that slot once
	/// and clear it.
	/// </summary>
	public static int mainClick=0;
	public static int rowclick;
	public static int columclick;
	public static int destroyplay=0;

	private int SoCoinMoiChara = 150;
	private int checkclick=1;
	/// <summary>
	/// Working copy of the slot states, indexed [row, column]; only rows 0 to 2 and columns 0 to 3
	/// are used.
	/// </summary>
	private int[,] luukhoa=new int[8,8];

	void Start(){
		Shop.destroyQlyChara = 0;
		// On first run slot 00 starts in use and every other slot locked.
		if (PlayerPrefs.GetInt ("solanChoi") == 0) {
			PlayerPrefs.SetInt ("vt00",1);PlayerPrefs.SetInt ("vt01",3);PlayerPrefs.SetInt ("vt02",3);PlayerPrefs.SetInt ("vt03",3);
			PlayerPrefs.SetInt ("vt10",3);PlayerPrefs.SetInt ("vt11",3);PlayerPrefs.SetInt ("vt12",3);PlayerPrefs.SetInt ("vt13",3);
			PlayerPrefs.SetInt ("vt20",3);PlayerPrefs.SetInt ("vt21",3);PlayerPrefs.SetInt ("vt22",3);PlayerPrefs.SetInt ("vt23",3);
			PlayerPrefs.SetInt ("solanChoi",1);
		}
		LuuSoKhoaVaoMang ();
	}

	/// <summary>
	/// Only slots that CheckKhoa accepts reach TimKhoa1; a slot already in use (1) or holding any
	/// other code, or an unknown row or column, does nothing.
	/// </summary>
	public void MainClickShop(int row,int colum){
		LuuSoKhoaVaoMang ();
		if (row == 0) {
			switch (colum) {
			case 0:if(CheckKhoa(PlayerPrefs.GetInt("vt00"))){TimKhoa1 (0, 0);}break;
			case 1:if(CheckKhoa(PlayerPrefs.GetInt("vt01"))){TimKhoa1 (0, 1);}break;
			case 2:if(CheckKhoa(PlayerPrefs.GetInt("vt02"))){TimKhoa1 (0, 2);}break;
			case 3:if(CheckKhoa(PlayerPrefs.GetInt("vt03"))){TimKhoa1 (0, 3);}break;
			}
		} else if (row == 1) {
			switch (colum) {
			case 0:if(CheckKhoa(PlayerPrefs.GetInt("vt10"))){TimKhoa1 (1, 0);}break;
			case 1:if(CheckKhoa(PlayerPrefs.GetInt("vt11"))){TimKhoa1 (1, 1);}break;
			case 2:if(CheckKhoa(PlayerPrefs.GetInt("vt12"))){TimKhoa1 (1, 2);}break;
			case 3:if(CheckKhoa(PlayerPrefs.GetInt("vt13"))){TimKhoa1 (1, 3);}break;
			}
		} else if (row == 2) {
			switch (colum) {
			case 0:if(CheckKhoa(PlayerPrefs.GetInt("vt20"))){TimKhoa1 (2, 0);}break;
			case 1:if(CheckKhoa(PlayerPrefs.GetInt("vt21"))){TimKhoa1 (2, 1);}break;
			case 2:if(CheckKhoa(PlayerPrefs.GetInt("vt22"))){TimKhoa1 (2, 2);}break;
			case 3:if(CheckKhoa(PlayerPrefs.GetInt("vt23"))){TimKhoa1 (2, 3);}break;
			}
		}
	}

	private void TimKhoa1(int r,int c){
		LuuSoKhoaVaoMang ();
		// A slot bought on this click becomes owned but not in use: objects tagged SuDung or DaMua
		// are removed and DaMo is spawned at the origin.
		if (luukhoa [r, c] == 3) {//nếu là mua mới
			luukhoa [r, c] = 2;
			GameObject khoaHetHan = GameObject.FindWithTag ("SuDung");
			if(khoaHetHan){Destroy(khoaHetHan.gameObject);}
			GameObject khoa2 = GameObject.FindWithTag ("DaMua");
			if(khoa2){Destroy(khoa2.gameObject);}
			Instantiate (DaMo, new Vector3 (0f, 0f, 0f), Quaternion.identity);//ô khóa mở khi quá hạn
		} else {
			// Otherwise the slot was already owned: every other in-use slot drops back to owned,
			// and only if one was found does this slot become the one in use, so with no in-use
			// slot nothing changes.
			int tgTim1 = 0;
			for (int i = 0; i <= 2; i++) {
				for (int j = 0; j <= 3; j++) {
					if (i != r || j != c) {//tức là phải khác vị trí đã mở khóa
						if (luukhoa [i, j] == 1) {
							tgTim1 = 1;
							luukhoa [i, j] = 2;
						}
					}
				}
			}
			if (tgTim1 == 1) {
				luukhoa [r, c] = 1;
				// ChonChoi gets row * 4 + column; for example r = 2, c = 1 gives kt 21 and
				// ChonChoi 9.
				int kt = r * 10 + c;
				switch(kt) {
				case 00:PlayerPrefs.SetInt ("ChonChoi", 0);break;
				case 01:PlayerPrefs.SetInt ("ChonChoi", 1);break;
				case 02:PlayerPrefs.SetInt ("ChonChoi", 2);break;
				case 03:PlayerPrefs.SetInt ("ChonChoi", 3);break;
				case 10:PlayerPrefs.SetInt ("ChonChoi", 4);break;
				case 11:PlayerPrefs.SetInt ("ChonChoi", 5);break;
				case 12:PlayerPrefs.SetInt ("ChonChoi", 6);break;
				case 13:PlayerPrefs.SetInt ("ChonChoi", 7);break;
				case 20:PlayerPrefs.SetInt ("ChonChoi", 8);break;
				case 21:PlayerPrefs.SetInt ("ChonChoi", 9);break;
				case 22:PlayerPrefs.SetInt ("ChonChoi", 10);break;
				case 23:PlayerPrefs.SetInt ("ChonChoi", 11);break;
				}
				GameObject khoa1 = GameObject.FindWithTag ("SuDung");
				if(khoa1){Destroy(khoa1.gameObject);}
				GameObject khoa2 = GameObject.FindWithTag ("DaMua");
				if(khoa2){Destroy(khoa2.gameObject);}
				Instantiate (SuDung, new Vector3 (0f, 0f, 0f), Quaternion.identity);// ô khóa khi bật tắt
			}
		}
		// The array is saved before the redraw because HamGoiKhoa is fed the states read back from
		// PlayerPrefs.
		LuuSoKhoaMangVaoPref ();
		QuanlyVtShop.destroyhetkhoa = 1;
		HamGoiKhoa(PlayerPrefs.GetInt("vt00"),Vt00.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt01"),Vt01.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt02"),Vt02.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt03"),Vt03.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt10"),Vt10.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt11"),Vt11.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt12"),Vt12.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt13"),Vt13.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt20"),Vt20.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt21"),Vt21.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt22"),Vt22.position);
		HamGoiKhoa(PlayerPrefs.GetInt("vt23"),Vt23.position);
	}

	/// <summary>
	/// Example: with 200 coins a locked slot costs 150 and leaves 50; with 100 coins nothing is
	/// paid, Shop.shop1b is set to 1 and the click is refused. Owned slots pass free.
	/// </summary>
	private bool CheckKhoa(int sokhoa){
		if (sokhoa == 2) {
			return true;
		} else if (sokhoa == 3) {
			if (PlayerPrefs.GetInt ("Score_Coin") >= SoCoinMoiChara) {
				int sc = PlayerPrefs.GetInt ("Score_Coin");
				PlayerPrefs.SetInt ("Score_Coin", sc - SoCoinMoiChara);
				return true;
			} else {
				Shop.shop1b = 1;
				return false;
			}
		} else {
			return false;
		}
	}

	/// <summary>
	/// Writes the 12 used cells back to their vt keys; the branches map i and j straight to the key
	/// digits.
	/// </summary>
	private void LuuSoKhoaMangVaoPref(){
		for (int i = 0; i <= 2; i++) {
			for (int j = 0; j <= 3; j++) {
				if (i == 0) {
					switch (j) {
					case 0: PlayerPrefs.SetInt ("vt00", luukhoa[0,0]);break;
					case 1: PlayerPrefs.SetInt ("vt01", luukhoa[0,1]);break;
					case 2: PlayerPrefs.SetInt ("vt02", luukhoa[0,2]);break;
					case 3: PlayerPrefs.SetInt ("vt03", luukhoa[0,3]);break;
					}
				}
				if (i == 1) {
					switch (j) {
					case 0: PlayerPrefs.SetInt ("vt10", luukhoa[1,0]);break;
					case 1: PlayerPrefs.SetInt ("vt11", luukhoa[1,1]);break;
					case 2: PlayerPrefs.SetInt ("vt12", luukhoa[1,2]);break;
					case 3: PlayerPrefs.SetInt ("vt13", luukhoa[1,3]);break;
					}
				}
				if (i == 2) {
					switch (j) {
					case 0: PlayerPrefs.SetInt ("vt20", luukhoa[2,0]);break;
					case 1: PlayerPrefs.SetInt ("vt21", luukhoa[2,1]);break;
					case 2: PlayerPrefs.SetInt ("vt22", luukhoa[2,2]);break;
					case 3: PlayerPrefs.SetInt ("vt23", luukhoa[2,3]);break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Reloads the 12 cells from PlayerPrefs, replacing any earlier in-memory edits; a missing key
	/// reads as 0.
	/// </summary>
	private void LuuSoKhoaVaoMang(){
		for (int i = 0; i <= 2; i++) {
			for (int j = 0; j <= 3; j++) {
				if (i == 0) {
					switch (j) {
					case 0: luukhoa[0,0]=PlayerPrefs.GetInt ("vt00");break;
					case 1: luukhoa[0,1]=PlayerPrefs.GetInt ("vt01");break;
					case 2: luukhoa[0,2]=PlayerPrefs.GetInt ("vt02");break;
					case 3: luukhoa[0,3]=PlayerPrefs.GetInt ("vt03");break;
					}
				}
				if (i == 1) {
					switch (j) {
					case 0: luukhoa[1,0]=PlayerPrefs.GetInt ("vt10");break;
					case 1: luukhoa[1,1]=PlayerPrefs.GetInt ("vt11");break;
					case 2: luukhoa[1,2]=PlayerPrefs.GetInt ("vt12");break;
					case 3: luukhoa[1,3]=PlayerPrefs.GetInt ("vt13");break;
					}
				}
				if (i == 2) {
					switch (j) {
					case 0: luukhoa[2,0]=PlayerPrefs.GetInt ("vt20");break;
					case 1: luukhoa[2,1]=PlayerPrefs.GetInt ("vt21");break;
					case 2: luukhoa[2,2]=PlayerPrefs.GetInt ("vt22");break;
					case 3: luukhoa[2,3]=PlayerPrefs.GetInt ("vt23");break;
					}
				}
			}
		}
	}

	void Update () {
		// Shop.destroyQlyChara set to 1 removes this manager; Start clears it so a new instance
		// survives.
		if (Shop.destroyQlyChara == 1) {
			Destroy (this.gameObject);
		}
		#region//khóa
		// Draws the slot prefabs once, on the first frame.
		if (checkclick==1) {
			HamGoiKhoa(PlayerPrefs.GetInt("vt00"),Vt00.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt01"),Vt01.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt02"),Vt02.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt03"),Vt03.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt10"),Vt10.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt11"),Vt11.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt12"),Vt12.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt13"),Vt13.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt20"),Vt20.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt21"),Vt21.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt22"),Vt22.position);
			HamGoiKhoa(PlayerPrefs.GetInt("vt23"),Vt23.position);
			checkclick = 0;
		}

		if (mainClick==1) {
			MainClickShop(rowclick,columclick);
			mainClick = 0;
		}
		#endregion
	}

	/// <summary>
	/// Code 3 spawns KhoaDong, 2 spawns KhoaMo and 1 spawns DauV; any other code, including 0 for a
	/// missing key, spawns nothing.
	/// </summary>
	private void HamGoiKhoa(int a, Vector3 vt) {
		switch (a) {
		case 3:Instantiate (KhoaDong, vt, Quaternion.identity);break;
		case 2:Instantiate (KhoaMo, vt, Quaternion.identity);break;
		case 1:Instantiate (DauV, vt, Quaternion.identity);break;
		default:break;
		}
	}
}
