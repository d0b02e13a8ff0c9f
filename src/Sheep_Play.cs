/*
 * Drives the player object in a Unity scene. Each frame, unless an object tagged "Quit" exists, it
 * probes small circles under two child transforms against several layers. A mouse click on ground
 * fires one of two jump triggers, picked by which half of the world the click lands in. Leaving
 * the ground scores one point. Hitting hazards fires die or fall triggers. Static fields carry
 * state to and from other scripts, and the public methods at the end reset or spawn objects when
 * called from outside.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Sheep_Play : MonoBehaviour {
	public GameObject vtNutMoShop;
	/// <summary>
	/// Values used here: 10 after a reset, 2 while grounded or falling, 1 while airborne.
	/// </summary>
	public static int checkClick = 10;
	public static int roiXuong = 0;
	public static int caSauChenSheep = 0;
	public GameObject AmDie;
	public GameObject AmSeRoiXuong;
	public GameObject AmRoiXuong;
	public GameObject AmNhay;
	public GameObject Shop1;
	public static int goiQuangCao = 0;
	public static int lanClick = 0;
	public int mnhaykt;
	/// <summary>
	/// Set to 1 by a jump and cleared only by KiemTraNhay or die, so until one of those runs,
	/// further clicks are ignored.
	/// </summary>
	public static int kt = 0;
	public static int mucNhay = 0;
	public GameObject HieuUngNuoc;
	public int mshop = 0;
	public static bool playDungIm = true;
	public static int ChamCot6 = 0;
	public static int diegoiCasau = 0;
	public static int dungHoatDong = 0;
	public static int cot6 = 0;
	public static bool isCot6RongDie = false;
	private bool ischeckDat = false;
	public Transform checkDat;
	private bool ischeckSapBay = false;
	public Transform checkSapBay;
	private bool khoacuoi = true;
	private float khoangClick = 0.9f;
	private bool isroiXuong = false;
	private bool khoacheckrong = false;
	private bool isScore = false;
	private bool isroiXuong1 = false;
	private bool isroiXuong2 = false;
	public Animator animator;
	public LayerMask Cot6RongDie;
	public LayerMask Dat;
	public LayerMask DatRong;
	public LayerMask SapBay;
	public static bool ischeckRong = false;
	private int khoa1 = 0;
	private int ktdiechua = 0;
	private int huongDan = 0;
	private int sapBay = 0;
	public static float tNhay;
	// Use this for initialization
	void Start () {
		// A stored count of 3 or more skips the two-step tutorial, so either side jumps from the
		// first click.
		if (PlayerPrefs.GetInt ("HuongDan") >= 3) {
			huongDan = 2;
		}
		if (SceneManager.GetActiveScene ().name == "TutorialGame") {
			lanClick = 1;
		}
		DieuKhienClick.dungHinh = 0;
		dungHoatDong = 0;
		Shop.shopLuon = 0;
		ChamCot6 = 0;
		roiXuong = 0;
	}
	
	// Update is called once per frame
	void Update () {

		// The tag lookup runs every frame, and all logic pauses while any "Quit" object exists.
		GameObject Quit = GameObject.FindWithTag ("Quit");
		if (!Quit) {
			
			// khoacuoi is true only until the first frame dungHinh reads 0, so a leftover 1 from
			// earlier is cleared just once.
			if (DieuKhienClick.dungHinh == 1 && khoacuoi == true) {
				DieuKhienClick.dungHinh = 0;
			}
			if (DieuKhienClick.dungHinh == 0) {
				khoacuoi = false;
			}
			if (playDungIm == true) {
				// A value of -10 spawns Shop1, zeroes both scores and removes this object, and no
				// other branch runs.
				if (lanClick == -10) {
					lanClick = 1;
					Instantiate (Shop1, Shop1.transform.position, Quaternion.identity);
					Shop.shopLuon = 1;
					Diem.Score = 0;
					Diem.ScoreCoin = 0;
					Destroy (gameObject);
				} else if (lanClick == 1 && ktdiechua == 0 && ChamCot6 == 0) {
					if (roiXuong == 0) {
						ischeckDat = Physics2D.OverlapCircle (checkDat.position, 0.1f, Dat);
						ischeckRong = Physics2D.OverlapCircle (checkDat.position, 0.1f, DatRong);
						ischeckSapBay = Physics2D.OverlapCircle (checkSapBay.position, 0.1f, SapBay);
						// sapBay is never cleared in this class, so once set it keeps the death
						// condition true.
						if (ischeckSapBay == true)
							sapBay = 1;
						if (ischeckDat == true) {
							checkClick = 2;
							isScore = false;
							GameObject Shop = GameObject.FindWithTag ("Shop");
							if (!Shop && DieuKhienClick.dungHinh == 0) {
								Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								if (kt == 0 && Input.GetMouseButtonDown (0) && DieuKhienClick.ktNhay == false) {
									// World x below 0 (left) fires "nhay" with mucNhay 1, and any
									// other x fires "nhay2" with mucNhay 2.
									if (huongDan == 2) {
										if (mousePos.x < 0) {
											mnhaykt = 1;
											DieuKhienClick.kiemTraClick = 1;
											DieuKhienClick.ktNhay = true;
											mucNhay = 1;
											animator.SetTrigger ("nhay");
											Instantiate (AmNhay, new Vector3 (0, 0, 0), Quaternion.identity);
											kt = 1;
										} else {
											mnhaykt = 2;
											DieuKhienClick.kiemTraClick = 2;
											DieuKhienClick.ktNhay = true;
											mucNhay = 2;
											animator.SetTrigger ("nhay2");
											Instantiate (AmNhay, new Vector3 (0, 0, 0), Quaternion.identity);
											kt = 1;
										}
									}
									// Tutorial steps: at 0 only a left click jumps and moves to 1,
									// then only a right click jumps and moves to 2. A click at x
									// exactly 0 matches neither step.
									if (mousePos.x < 0 && huongDan == 0) {
										huongDan = 1;
										mnhaykt = 1;
										DieuKhienClick.kiemTraClick = 1;
										DieuKhienClick.ktNhay = true;
										mucNhay = 1;
										animator.SetTrigger ("nhay");
										Instantiate (AmNhay, new Vector3 (0, 0, 0), Quaternion.identity);
										kt = 1;
									} else if (mousePos.x > 0 && huongDan == 1) {
										huongDan = 2;
										mnhaykt = 2;
										DieuKhienClick.kiemTraClick = 2;
										DieuKhienClick.ktNhay = true;
										mucNhay = 2;
										animator.SetTrigger ("nhay2");
										Instantiate (AmNhay, new Vector3 (0, 0, 0), Quaternion.identity);
										kt = 1;
									}
									// Set on every accepted click, even one the tutorial ignored,
									// so ktNhay is cleared 0.08 s later if cot6 is 0.
									tNhay = Time.time + 0.08f;
								}
								if (Time.time > tNhay) {
									if (cot6 == 0) {
										DieuKhienClick.ktNhay = false;
									}
								}
							}
						}
						// isScore resets on each grounded frame, so each time the object leaves
						// the ground adds one point. khoa1 stops scoring after a fall into
						// DatRong.
						if (ischeckDat == false && khoa1 == 0) {
							checkClick = 1;
							if (isScore == false) {
								Diem.Score += 1;
								isScore = true;
								// Achievements unlock only when the new score is also a new best
								// and equals 50, 100, 200, 400 or 600 exactly.
								if (Diem.Score > PlayerPrefs.GetInt ("BestScore")) {
									PlayerPrefs.SetInt ("BestScore", Diem.Score);
									if (Diem.Score == 50) {
										OnlineManager.AchievementUnlock ("ACHIEVEMENT_ID_SCORE_50");
									} else if (Diem.Score == 100) {
										OnlineManager.AchievementUnlock ("ACHIEVEMENT_ID_SCORE_100");
									} else if (Diem.Score == 200) {
										OnlineManager.AchievementUnlock ("ACHIEVEMENT_ID_SCORE_200");
									} else if (Diem.Score == 400) {
										OnlineManager.AchievementUnlock ("ACHIEVEMENT_ID_SCORE_400");
									} else if (Diem.Score == 600) {
										OnlineManager.AchievementUnlock ("ACHIEVEMENT_ID_SCORE_600");
									}
								}
							}
						}
						if (sapBay == 1 || caSauChenSheep == 1) {
							// khoacheckrong makes the die trigger fire only once per life.
							if (khoacheckrong == false) {
								dungHoatDong = 1;
								ktdiechua = 1;
								khoacheckrong = true;
								if (sapBay == 1 || caSauChenSheep == 1) {
									animator.SetTrigger ("die");
								}
							}
						}

						if (ischeckRong == true || isCot6RongDie == true) {
							if (!isroiXuong1) {
								dungHoatDong = 1;
								// Setting 100 matches none of the 0, 1 or 2 branches, so probing
								// and input stop from the next frame.
								roiXuong = 100;
								checkClick = 2;
								khoa1 = 1;
								animator.SetTrigger ("roi1");
								isroiXuong1 = true;
							}
						}
					} else if (roiXuong == 1 && !isroiXuong) {
						dungHoatDong = 1;
						checkClick = 2;
						isroiXuong = true;
						animator.SetTrigger ("roi1");
					} else if (roiXuong == 2 && !isroiXuong) {
						dungHoatDong = 1;
						checkClick = 2;
						isroiXuong = true;
						animator.SetTrigger ("roi2");
					}

					// This repeats the check above so it also runs outside the roiXuong 0 branch.
					// isroiXuong1 still limits it to one firing.
					if (ischeckRong == true || isCot6RongDie == true) {
						if (!isroiXuong1) {
							dungHoatDong = 1;
							roiXuong = 100;
							checkClick = 2;
							khoa1 = 1;
							animator.SetTrigger ("roi1");
							isroiXuong1 = true;
						}
					}
					// Below y -2.43 the die trigger fires once, whatever the other flags are.
					if (transform.position.y <= -2.43f && !isroiXuong2) {
						dungHoatDong = 1;
						animator.SetTrigger ("die");
						isroiXuong2 = true;	
					}
				}
			}
		}
	}
	public void KiemTraNhay() {
		kt = 0;
	}
	/// <summary>
	/// Puts the shared statics back to their starting values, spawns Shop1 at its prefab position
	/// and destroys this object, so the next one starts clean.
	/// </summary>
	public void die() {
		DieuKhienClick.dungHinh = 0;
		ischeckRong = false;
		caSauChenSheep = 0;
		checkClick = 10;
		roiXuong = 0;
		mucNhay = 0;
		ChamCot6 = 0;
		ktdiechua = 0;
		kt = 0;
		isCot6RongDie = false;
		Diem.Score = 0;
		Diem.ScoreCoin = 0;
		Instantiate (Shop1, Shop1.transform.position, Quaternion.identity);
		Destroy (gameObject);
	}
	/// <summary>
	/// Submits the stored best, not the current score, and plays AmDie at the origin.
	/// </summary>
	public void ktdie() {
		OnlineManager.RankSubmitScore ("LEADERBOARD_ID_BEST_SCORE", PlayerPrefs.GetInt ("BestScore"));
		Instantiate (AmDie, new Vector3 (0, 0, 0), Quaternion.identity);
		goiQuangCao = 1;
		diegoiCasau = 1;
		ktdiechua = 1;
	}
	public void GoiAmSeRoi() {
		OnlineManager.RankSubmitScore ("LEADERBOARD_ID_BEST_SCORE", PlayerPrefs.GetInt ("BestScore"));
		Instantiate (AmSeRoiXuong, new Vector3 (-2.94f, -3.44f, 0), Quaternion.identity);
	}
	/// <summary>
	/// Both effects spawn at the same fixed point used by GoiAmSeRoi.
	/// </summary>
	public void GoiHieuUngNuoc() {
		goiQuangCao = 1;
		diegoiCasau = 1;
		Instantiate (HieuUngNuoc, new Vector3 (-2.94f, -3.44f, 0), Quaternion.identity);
		Instantiate (AmRoiXuong, new Vector3 (-2.94f, -3.44f, 0), Quaternion.identity);
	}
}
