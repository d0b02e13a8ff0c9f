using UnityEngine;

public class Cot2_CheckPlay : MonoBehaviour {
	public int loai;
	public GameObject AmChamCot2Sap;
	public GameObject AmChamCot4roiXuong;
	public GameObject AmChamCot5Bang;
	public GameObject AmChamCot6;
	public Transform checkLoiCot6RoiXuong;
	private bool kt;
	public Transform checkPlay;
	public LayerMask play;
	private bool trigger;
	public Animator animator;
	private bool ktclick6 = false; //kiem tra click cot 6
	private bool kt6rx = false;//kiem tra da moi den hoac tac xong hay chua
	public static int hay=0;//kiem tra dung hinh von dang roi trong hay trong dung hinh
	public static int Chammove1=0;//kiem loi cot 6 da dien lan dau
	public static int detroyCot6Rong=0;//kiem tra cot 6 cham mo
	public int checkplay1;//kiem loi cot 6 roi xuong
	public static bool khoaDungHinh =true;
	private float t;
	private bool khoa1;
	private bool dien = true;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// All pillar logic pauses while an object tagged "Quit" exists.
		GameObject check = GameObject.FindWithTag ("Quit");
		if (!check) {
			if (loai == 1 || loai ==2) {
				if (khoaDungHinh) {
					// While khoaDungHinh is true, any x other than -3.83f resets dungHinh to 0
					// every frame.
					if (transform.position.x != -3.83f) {
						DieuKhienClick.dungHinh = 0;
				
					}
				}
			}
			kt = Physics2D.OverlapCircle (checkPlay.position, 0.1f, play);
			if (kt) {
				khoa1=true;
			}
			// trigger is never cleared, so each pillar runs its landing reaction only once.
			if (kt && !trigger) {
				trigger = true;
				if (loai == 0) {
					animator.SetTrigger ("cot2chuanbimo");	
				}
				if (loai == 1) {
					Instantiate (AmChamCot4roiXuong, new Vector3 (0, 0, 0), Quaternion.identity);
					animator.SetTrigger ("roixuong");
				}
				if (loai == 2) {
					
					animator.SetTrigger ("truot");
					Instantiate (AmChamCot5Bang, new Vector3 (0, 0, 0), Quaternion.identity);
				}
				if (loai == 3) {
					DieuKhienClick.ktNhay = false;
					khoaDungHinh=false;
					DieuKhienClick.dungHinh=1;
					ktclick6 = true;
					// The advance waits at least 0.1 s after landing.
					t = Time.time + 0.1f;
					Sheep_Play.cot6 = 1;
				}
				if (loai == 4) {
					if (transform.position.x < -2.04f) {
						// The flag is set by a type 3 pillar and cleared here, so one setting
						// destroys at most one pillar.
						if (detroyCot6Rong == 1) {
							detroyCot6Rong = 0;
							Destroy (this.gameObject);
						} else {
							Sheep_Play.isCot6RongDie = true;
						}		
				}
				}
			}
			// khoa1 stays true after the first overlap and dien blocks repeats, so this runs once,
			// in the same frame as the reaction above.
			if (khoa1 && dien) {
				dien=false;
				if (loai == 1) {
					animator.SetTrigger ("roixuong");
				} else if (loai == 2) {
					animator.SetTrigger ("truot");
				} else if (loai == 0) {
					animator.SetTrigger ("cot2chuanbimo");
				}
			}

			if (loai == 3) {
		
				kt6rx = Physics2D.OverlapCircle (checkLoiCot6RoiXuong.position, 0.1f, play);
				if (transform.position.x <= -4.5f && kt6rx) {
					GameObject checkRong = GameObject.FindWithTag ("Cot6Rong");
					if (!checkRong) {
						Sheep_Play.ischeckRong = true;
					}
				
				}
		
				if (transform.position.x <= -4.5f && DieuKhienClick.dungHinh == 1) {
					DieuKhienClick.dungHinh = 0;
				}
				// Exact float comparison: only true when x holds exactly -3.83f.
				if (transform.position.x == -3.83f) {
					if (!Sheep_Play.playDungIm || DieuKhienClick.dungHinh == 1) {
						if (Time.time > t) {
							detroyCot6Rong = 1;
							DieuKhienClick.ktNhay = true;
							DieuKhienClick.kiemTraClick = 1;//kiem tra click vao nu nhuc khi dang o cot 1 va nan trung cot 6
							DieuKhienClick.ktNhay = true;
							Sheep_Play.ChamCot6 = 1;
							Instantiate (AmChamCot6, new Vector3 (0, 0, 0), Quaternion.identity);
							ktclick6 = false;
							animator.SetTrigger ("Cot6Tien");
							// Pushes t far ahead so neither Time.time > t check passes again; t is
							// only reset on first contact, which happens once.
							t = Time.time + 100000;
						}

					}
				}
				if(Time.time > t && ktclick6 && kt){			
					detroyCot6Rong = 1;
					DieuKhienClick.ktNhay = true;
					DieuKhienClick.kiemTraClick = 1;//kiem tra click vao nu nhuc khi dang o cot 1 va nan trung cot 6
					DieuKhienClick.ktNhay = true;
					Sheep_Play.ChamCot6 = 1;
					Instantiate (AmChamCot6, new Vector3 (0, 0, 0), Quaternion.identity);
					ktclick6 = false;
					animator.SetTrigger ("Cot6Tien");
					t = Time.time + 100000;

				}
				}
		
		}
	}
	//gọi hàm thực hiện thì gọi trong animator
	public void GoiAmCot2Sap()
    {
		Instantiate(AmChamCot2Sap,new Vector3(0,0,0),Quaternion.identity);
    }
	//gọi hàm thực hiện thì gọi trong animator
	public void ChamCot6dau()
	{
		ktclick6 = true; 
		Chammove1 = 1;
		Sheep_Play.ChamCot6 = 1;
		detroyCot6Rong = 1;
	}
	//gọi hàm thực hiện thì gọi trong animator
	public void ChamCot6()
	{
		// Undoes the state set by ChamCot6dau and by the advance.
		Sheep_Play.playDungIm = true;
		Sheep_Play.cot6 = 0;
		khoaDungHinh =true;
		DieuKhienClick.dungHinh = 0;
		ktclick6 = true; 
		Chammove1 = 2;
		detroyCot6Rong = 0;
		Sheep_Play.ChamCot6 = 0;
	}
	//gọi hàm thực hiện thì gọi trong animator
	public void roiXuong()
	{		
		DieuKhienClick.dungHinh = 1;
		if (loai == 2) {
			Sheep_Play.roiXuong = 1;
		} else if (transform.position.x == -3.83f) {
			Sheep_Play.roiXuong = 2;
		}
	}
}
