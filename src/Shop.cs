/*
 * Drives the shop overlay: Update turns clicks and Escape into Animator triggers, gated by
 * checkClose and shopclose, and redraws the coin total whenever the Score_Coin preference changes.
 * Numbers are shown by spawning one digit prefab per decimal digit: CHTS and CHTS_CoinTong split a
 * value into up to four digits centred on an anchor, and HienThiCuuShop spawns one of twelve
 * character prefabs with its name label. The destroy* statics are only ever set to 1 here, while
 * goi2ham and shop1b are read and reset to 0 by Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour{

	public GameObject clickShop;     
	public GameObject GCoinShop;
	
	private float t;
	public GameObject name0;
	public GameObject name01;
	public GameObject name02;
	public GameObject name03;
	public GameObject name04;
	public GameObject name05;
	public GameObject name06;
	public GameObject name07;
	public GameObject name08;
	public GameObject name09;
	public GameObject name010;
	public GameObject name011;
	public GameObject choiLai;
	public Transform vtCuuDangSuDung_Shop;
	public Transform vtCuuBan_Shop;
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
	public Transform vtScore;
	public Transform vtHighScore;
	public Transform vtCoin;
	public Transform vtGcoin_Tong;
	public GameObject So0;
	public GameObject So1;
	public GameObject So2;
	public GameObject So3;
	public GameObject So4;
	public GameObject So5;
	public GameObject So6;
	public GameObject So7;
	public GameObject So8;
	public GameObject So9;
	public GameObject SoCoin_Tong0;
	public GameObject SoCoin_Tong01;
	public GameObject SoCoin_Tong02;
	public GameObject SoCoin_Tong03;
	public GameObject SoCoin_Tong04;
	public GameObject SoCoin_Tong05;
	public GameObject SoCoin_Tong06;
	public GameObject SoCoin_Tong07;
	public GameObject SoCoin_Tong08;
	public GameObject SoCoin_Tong09;
	public GameObject QLyVtShop;
	/// <summary>
	/// Set to 1 by the matching public methods below; nothing in this class resets any of these
	/// five flags to 0.
	/// </summary>
	public static int destroyHienThi = 0;
	public static int destroyCu = 0;
	public static int destroyDiemCoinTong = 0;
	public static int destroyQlyChara = 0;
	public static int destroyShop1b = 0;
	/// <summary>
	/// Read only in Start: when 1 the shop starts in the opened state (shopclose 2) and plays the
	/// shopluon trigger.
	/// </summary>
	public static int shopLuon;         //tu choi
	/// <summary>
	/// When 1, the next Update raises destroyQlyChara, reloads Man1 through LoadMan and clears it;
	/// being static it survives the scene load, so clearing it keeps the new scene from reloading
	/// again.
	/// </summary>
	public static int goi2ham;
	public Transform nutCoin;
	public Transform nutCharacter;
	public Transform nutShop;
	public Transform nutTat;
	public Animator animator;		// khai bao component tham chieu anim cua shop

	/// <summary>
	/// Each gated trigger in Update sets it true; only CheckVeTrue and KiemTraCheckLuon set it
	/// false.
	/// </summary>
	public bool checkClose;			// check khi shop open xong, dong lai thi co lan nua moi cho mo.
	/// <summary>
	/// Blocks the nutShop open path once it has fired; only CheckShop1 clears it, and
	/// KiemTraCheckLuon sets it.
	/// </summary>
	public bool khoaShop1;
	/// <summary>
	/// Last Score_Coin value drawn; Update compares against it each frame to know when to redraw
	/// the coin total.
	/// </summary>
	private int checkCoinRateShare;

	/// <summary>
	/// When 1, Update fires shop1b on that frame and resets it: through the gated coin-button path
	/// if a click passes its gates, otherwise ungated at the end of Update.
	/// </summary>
	public static int shop1b;
	/// <summary>
	/// Half the gap between neighbouring digit centres, so score digits sit 0.32 units apart and
	/// coin-total digits 0.24.
	/// </summary>
	private float toadox = 0.16f;
	private float toadoxCoinTong = 0.12f;
	
	/// <summary>
	/// 1 until the shop is opened by nutShop or shopLuon, which set 2; ShopClose sets it back to 1.
	/// At 1, close and open fire even while checkClose is true; the character and coin panels need
	/// 2.
	/// </summary>
	private int shopclose = 1;

	void Start () {

		animator = GetComponent<Animator> ();	// lay component animator chieu khi bat dau game
		if (shopLuon == 1) {
			shopclose = 2;
			animator.SetTrigger ("shopluon");
		}
		// Seeding here means Update redraws the coin total only once the value differs from the
		// one at start.
		checkCoinRateShare = PlayerPrefs.GetInt ("Score_Coin");
	
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so any change to the preference causes the old digits to be flagged
		// and a fresh set drawn.
		if (PlayerPrefs.GetInt ("Score_Coin") != checkCoinRateShare) {
			DestroyShop2CoinTong ();
			checkCoinRateShare = PlayerPrefs.GetInt ("Score_Coin");
			HienThiCoinTong ();
		}
		if (goi2ham == 1) {
			DestroyShop2Chara ();
			LoadMan ();
			goi2ham = 0;
		}
		// World-space mouse position for the hit tests below, each an axis-aligned box around a
		// button's transform with the given half-widths.
		Vector3 Vt = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		// Closing sets checkClose, so while shopclose is 2 further presses are ignored until
		// CheckVeTrue or KiemTraCheckLuon clears it.
		if (Input.GetKeyUp (KeyCode.Escape)) { 
			if (!checkClose || shopclose == 1) {

				animator.SetTrigger ("shopClose");						// neu an phim esc thi thuc hien tat shop
				checkClose = true;
			}	
		}

		if (Input.GetMouseButtonDown (0)) {										// neu click vao cac nut
			
			// The Escape test here only counts when Escape is released on the same frame the mouse
			// button goes down.
			if ((Mathf.Abs (nutTat.position.x - Vt.x) < 0.5f && Mathf.Abs (nutTat.position.y - Vt.y) < 0.5f) || Input.GetKeyUp (KeyCode.Escape)) {	// nut tat shop
				if (!checkClose || shopclose == 1) {
					animator.SetTrigger ("shopClose");
					checkClose = true;
				}				
			}

			// The open button's hit box is far larger (1.9 by 3 half-extents) than the other
			// buttons' 0.5 by 0.5 or 0.6.
			if (Mathf.Abs (nutShop.position.x - Vt.x) < 1.9f) {					// open shop nay he
				if (Mathf.Abs (nutShop.position.y - Vt.y) < 3f) {
					if (!checkClose || shopclose == 1) {
						// Opening spawns clickShop at the prefab's own position, plays shop2,
						// moves to state 2 and locks this path until CheckShop1.
						if (khoaShop1 == false) {
							Instantiate (clickShop, clickShop.transform.position, Quaternion.identity); 
							animator.SetTrigger ("shop2");
							shopclose = 2;
							khoaShop1 = true;
							checkClose = true;
						}
					}
				}
			}

			if (Mathf.Abs (nutCharacter.position.x - Vt.x) < 0.5f) {
				if (Mathf.Abs (nutCharacter.position.y - Vt.y) < 0.6f) {
					// Panels switch only in the opened state and only when no transition is
					// pending.
					if (!checkClose && shopclose == 2) {
						animator.SetTrigger ("shop1");
						checkClose = true;
					}		
				}		
			}
		
			// A pending shop1b counts as a coin-button hit, but only on a frame with a click.
			if ((Mathf.Abs (nutCoin.position.x - Vt.x) < 0.5f && Mathf.Abs (nutCoin.position.y - Vt.y) < 0.6f) || shop1b == 1) {
				
				if (!checkClose && shopclose == 2) {
					animator.SetTrigger ("shop1b");
					shop1b = 0;
					checkClose = true;
				}		
			}
			}

			// Outside the click block a pending shop1b fires without the checkClose or shopclose
			// gates and without setting checkClose.
			if (shop1b == 1) {
				shop1b = 0;
				animator.SetTrigger ("shop1b");
			}
	}

	/// <summary>
	/// Re-enables the gated triggers while locking the nutShop open path.
	/// </summary>
	public void KiemTraCheckLuon(){	// static shop 1 check phai cho 0, neu ko no se ko lai duoc
		khoaShop1 = true;
		checkClose = false;
	}

	/// <summary>
	/// Uses the QuanLyVtShop tag as an existence check: the coin total is drawn and QLyVtShop
	/// spawned only when no tagged object is found, so repeat calls do not stack copies.
	/// </summary>
	public void Shop2Chara(){
		GameObject tag_QLyVtShop = GameObject.FindWithTag ("QuanLyVtShop");
		if (tag_QLyVtShop == false) {
			HienThiCoinTong ();
			Instantiate (QLyVtShop, QLyVtShop.transform.position, Quaternion.identity); 
		}
	}
	public void GoiNutGcoinShop(){
		Instantiate (GCoinShop, GCoinShop.transform.position, Quaternion.identity); 
	}

	/// <summary>
	/// Returns to state 1, which lets Escape, the close button and the open button fire even while
	/// checkClose is true.
	/// </summary>
	public void ShopClose(){
		shopclose = 1;
	}
	public void CheckVeTrue(){	// static shop 1 check phai cho 0, neu ko no se ko lai duoc
		checkClose = false;
	}
	public void DestroyShop1b(){
		destroyShop1b = 1;	
	}

	public void DestroyHienThi(){
		destroyHienThi = 1;	
	}

	/// <summary>
	/// Fills the shop: the chosen character (ChonChoi) in one slot, a random one in the other, then
	/// score, best score and last-run coins as digit sprites. Diem is zeroed afterwards, so a
	/// second call shows 0 for the score.
	/// </summary>
	public void HienThiDiem(){
		HienThiCuuShop (PlayerPrefs.GetInt ("ChonChoi"), vtCuuDangSuDung_Shop.position, 1);
		// The int overload excludes 120, giving 1 to 119; after % 12 indices 1 to 11 come up ten
		// times each and 0 nine times.
		int a = UnityEngine.Random.Range (1, 120);

		HienThiCuuShop (a, vtCuuBan_Shop.position , 2);
		CHTS (PlayerPrefs.GetInt ("Diem"), vtScore.position.x, vtScore.position.y);			// ke diem cho shop
		CHTS (PlayerPrefs.GetInt ("BestScore"), vtHighScore.position.x, vtHighScore.position.y);			// hien thai diem tot nhat
		CHTS (PlayerPrefs.GetInt ("CoinVuaChoi"), vtCoin.position.x, vtCoin.position.y);
		PlayerPrefs.SetInt ("Diem", 0);
	}

	/// <summary>
	/// Flags the old coin-total digits, records the value in checkCoinRateShare so Update won't
	/// redraw it again, then draws it.
	/// </summary>
	public void HienThiCoinTong(){	// ke diem khi vao moi, va destroy
		DestroyShop2CoinTong ();
		checkCoinRateShare = PlayerPrefs.GetInt ("Score_Coin");
		CHTS_CoinTong (PlayerPrefs.GetInt ("Score_Coin"), vtGcoin_Tong.position.x, vtGcoin_Tong.position.y);		// khong hien cai nay ns ma dung truc tiep trong vac mua gcoin
	}

	/// <summary>
	/// a % 12 picks one of twelve character and name prefab pairs, e.g. ChonChoi 14 gives case 2.
	/// Kieu 1 spawns unrotated with the label at x -3.3, kieu 2 rotated by Euler(18, 180, 0) with
	/// the label at x 3.53; labels ignore vt. Any other kieu, or a negative a (C# % keeps the
	/// sign), spawns nothing.
	/// </summary>
	private void HienThiCuuShop(int a, Vector3 vt, int kieu){			// ham phu cua cuu, kieu 1 la noi nut, con kieu 2 la tinh nang shop ban chara.
		switch (a % 12) {
		case 0:      
			if (kieu == 1) {
				Instantiate (Cuu_00, vt, Quaternion.identity); 
				Instantiate (name0, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (Cuu_00, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name0, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 1:
			if (kieu == 1) {
				Instantiate (KimNguu_01, vt, Quaternion.identity);
				Instantiate (name01, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (KimNguu_01, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name01, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 2:
			if (kieu == 1) {
				Instantiate (SongTu_02, vt, Quaternion.identity);
				Instantiate (name02, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (SongTu_02, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name02, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 3:
			if (kieu == 1) {
				Instantiate (CuGiai_03, vt, Quaternion.identity);
				Instantiate (name03, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (CuGiai_03, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name03, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 4:
			if (kieu == 1) {
				Instantiate (SuTu_10, vt, Quaternion.identity);
				Instantiate (name04, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (SuTu_10, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name04, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 5:
			if (kieu == 1) {
				Instantiate (XuNu_11, vt, Quaternion.identity);
				Instantiate (name05, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (XuNu_11, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name05, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 6:
			if (kieu == 1) {
				Instantiate (ThienBinh_12, vt, Quaternion.identity);
				Instantiate (name06, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (ThienBinh_12, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name06, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 7:
			if (kieu == 1) {
				Instantiate (ThanNong_13, vt, Quaternion.identity);
				Instantiate (name07, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (ThanNong_13, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name07, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 8:
			if (kieu == 1) {
				Instantiate (NhanMa_20, vt, Quaternion.identity);
				Instantiate (name08, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (NhanMa_20, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name08, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 9:
			if (kieu == 1) {
				Instantiate (MaKet_21, vt, Quaternion.identity);
				Instantiate (name09, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (MaKet_21, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name09, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 10:
			if (kieu == 1) {
				Instantiate (BaoBinh_22, vt, Quaternion.identity);
				Instantiate (name010, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (BaoBinh_22, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name010, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		case 11:
			if (kieu == 1) {
				Instantiate (SongNgu_23, vt, Quaternion.identity);
				Instantiate (name011, new Vector3 (-3.3f, 2.34f , 0), Quaternion.identity); 
			} if(kieu == 2) {
				Instantiate (SongNgu_23, vt, Quaternion.Euler(new Vector3(18, 180,0))); 
				Instantiate (name011, new Vector3 (3.53f, 2.34f , 0), Quaternion.identity); 
			}
			break;
		}
		
	}

	/// <summary>
	/// Splits CDiem into thousands m, hundreds cd, tens n and units, then takes the branch of the
	/// highest non-zero digit so no leading zeros are drawn, centring digits on (ToaDox1, ToaDoy1)
	/// 2*toadox apart. Example 1234 at x 0 gives digits at -0.48, -0.16, 0.16, 0.48; 45 gives 4 at
	/// -0.16 and 5 at 0.16.
	/// </summary>
	private void  CHTS(int CDiem , float ToaDox1, float ToaDoy1){	// CDiem = gia tri muon in ra;

		int m = (CDiem / 1000);
		int cd = (CDiem - m * 1000) / 100;
		int n = (CDiem - m * 1000 - cd * 100) / 10;
		CDiem = CDiem % 10;
		// The branch is chosen by m alone, so inner zeros still draw: 1005 shows 1, 0, 0, 5.
		if (m > 0) {		
			Vector3 vt1 = new Vector3 (ToaDox1 - toadox * 3, ToaDoy1, 0);
			Vector3 vt2 = new Vector3 (ToaDox1 - toadox, ToaDoy1, 0);
			Vector3 vt3 = new Vector3 (ToaDox1 + toadox, ToaDoy1, 0);
			Vector3 vt4 = new Vector3 (ToaDox1 + toadox * 3, ToaDoy1, 0);
			HienThiScore (cd, vt2);
			HienThiScore (n, vt3);
			HienThiScore (CDiem, vt4);
			HienThiScore (m, vt1);
		} else if (cd > 0) {
			Vector3 vt5 = new Vector3 (ToaDox1 - toadox * 2, ToaDoy1, 0);
			Vector3 vt6 = new Vector3 (ToaDox1, ToaDoy1, 0);
			Vector3 vt7 = new Vector3 (ToaDox1 + toadox*2, ToaDoy1, 0);
			HienThiScore (cd, vt5);
			HienThiScore (n, vt6);
			HienThiScore (CDiem, vt7);
		} else if (n > 0) {
			Vector3 vt8 = new Vector3 (ToaDox1 - toadox, ToaDoy1, 0);
			Vector3 vt9 = new Vector3 (ToaDox1 + toadox, ToaDoy1, 0);
			HienThiScore (n, vt8);
			HienThiScore (CDiem, vt9);
		} else {
			Vector3 vt10 = new Vector3 (ToaDox1, ToaDoy1, 0);
			HienThiScore (CDiem, vt10);
		}
	}
	/// <summary>
	/// Maps one digit 0 to 9 to its sprite prefab; any other value spawns nothing.
	/// </summary>
	private void  HienThiScore(int so, Vector3 vt){				//(so = chu so, vt = vi tri toa do x can hien thi)
		if (so == 1) {
			Instantiate (So1, vt, Quaternion.identity); 
		} else if (so == 2) {
			Instantiate (So2, vt, Quaternion.identity); 
		}  else if (so == 3) {
			Instantiate (So3, vt, Quaternion.identity); 
		}  else if (so == 4) {
			Instantiate (So4, vt, Quaternion.identity); 
		}  else if (so == 5) {
			Instantiate (So5, vt, Quaternion.identity); 
		}  else if (so == 6) {
			Instantiate (So6, vt, Quaternion.identity); 
		}  else if (so == 7) {
			Instantiate (So7, vt, Quaternion.identity); 
		}  else if (so == 8) {
			Instantiate (So8, vt, Quaternion.identity); 
		}  else if (so == 9) {
			Instantiate (So9, vt, Quaternion.identity); 
		}  else if (so == 0) {
			Instantiate (So0, vt, Quaternion.identity); 
		}
	}


	/// <summary>
	/// Same layout as CHTS but with 0.12 half-spacing and the SoCoin_Tong sprites, for the total
	/// coin count.
	/// </summary>
	private void  CHTS_CoinTong(int CDiem , float ToaDox1, float ToaDoy1){	// CDiem = gia tri muon in ra;
	
		int m = (CDiem / 1000);
		int cd = (CDiem - m * 1000) / 100;
		int n = (CDiem - m * 1000 - cd * 100) / 10;
		CDiem = CDiem % 10;
		if (m > 0) {		
			Vector3 vt1 = new Vector3 (ToaDox1 - toadoxCoinTong * 3, ToaDoy1, 0);
			Vector3 vt2 = new Vector3 (ToaDox1 - toadoxCoinTong, ToaDoy1, 0);
			Vector3 vt3 = new Vector3 (ToaDox1 + toadoxCoinTong, ToaDoy1, 0);
			Vector3 vt4 = new Vector3 (ToaDox1 + toadoxCoinTong * 3, ToaDoy1, 0);
			HienThiScoreCoin (cd, vt2);
			HienThiScoreCoin (n, vt3);
			HienThiScoreCoin (CDiem, vt4);
			HienThiScoreCoin (m, vt1);
		} else if (cd > 0) {
			Vector3 vt5 = new Vector3 (ToaDox1 - toadoxCoinTong * 2, ToaDoy1, 0);
			Vector3 vt6 = new Vector3 (ToaDox1, ToaDoy1, 0);
			Vector3 vt7 = new Vector3 (ToaDox1 + toadoxCoinTong*2, ToaDoy1, 0);
			HienThiScoreCoin (cd, vt5);
			HienThiScoreCoin (n, vt6);
			HienThiScoreCoin (CDiem, vt7);
		} else if (n > 0) {
			Vector3 vt8 = new Vector3 (ToaDox1 - toadoxCoinTong, ToaDoy1, 0);
			Vector3 vt9 = new Vector3 (ToaDox1 + toadoxCoinTong, ToaDoy1, 0);
			HienThiScoreCoin (n, vt8);
			HienThiScoreCoin (CDiem, vt9);
		} else {
			Vector3 vt10 = new Vector3 (ToaDox1, ToaDoy1, 0);
			HienThiScoreCoin (CDiem, vt10);
		}
	}
	
	/// <summary>
	/// Same digit-to-prefab mapping as HienThiScore, using the coin-total sprite set.
	/// </summary>
	private void  HienThiScoreCoin(int so, Vector3 vt){				//(so = chu so, vt = vi tri toa do x can hien thi)

		if (so == 1) {
			Instantiate (SoCoin_Tong01, vt, Quaternion.identity); 
		} else if (so == 2) {
			Instantiate (SoCoin_Tong02, vt, Quaternion.identity); 
		}  else if (so == 3) {
			Instantiate (SoCoin_Tong03, vt, Quaternion.identity); 
		}  else if (so == 4) {
			Instantiate (SoCoin_Tong04, vt, Quaternion.identity); 
		}  else if (so == 5) {
			Instantiate (SoCoin_Tong05, vt, Quaternion.identity); 
		}  else if (so == 6) {
			Instantiate (SoCoin_Tong06, vt, Quaternion.identity); 
		}  else if (so == 7) {
			Instantiate (SoCoin_Tong07, vt, Quaternion.identity); 
		}  else if (so == 8) {
			Instantiate (SoCoin_Tong08, vt, Quaternion.identity); 
		}  else if (so == 9) {
			Instantiate (SoCoin_Tong09, vt, Quaternion.identity); 
		}  else if (so == 0) {
			Instantiate (SoCoin_Tong0, vt, Quaternion.identity); 
		}
	}
	/// <summary>
	/// Unlocks the nutShop open path again.
	/// </summary>
	public void CheckShop1(){
		khoaShop1 = false;
	}


	/// <summary>
	/// Raises destroyCu and zeros CoinVuaChoi before switching to the Man1 scene.
	/// </summary>
	public void LoadMan(){
		destroyCu = 1;
		PlayerPrefs.SetInt ("CoinVuaChoi", 0);
		Application.LoadLevel ("Man1");

	}

	public void DestroyShop2Chara(){
		destroyQlyChara = 1;	
	}
	public void DestroyShop2CoinTong(){
		destroyDiemCoinTong = 1;	
	}
}
