using UnityEngine;

/// <summary>
/// Spawns the enemy about 100 frames after the second click state, unless a quit or shop object is
/// open.
/// </summary>
public class KiemTraClick_GoiCaSau : MonoBehaviour {
	public GameObject CaSau;
	public GameObject CaSaukhiplaydie;
	private float t;
	private bool ist = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

			GameObject kt=GameObject.FindWithTag("Quit");
			
			if(!kt)
			{
			GameObject g=GameObject.FindWithTag("NutMoShop");
				if(!g)
			{
				//kiem tra xem co phai chim dau tien cham o phuong thuc nhay khong. neu phai thi reset
				//lai cac dieu kien goi ca sau
			if(Sheep_Play.checkClick == 1)
				{
					// checkClick 1 resets the counter so the enemy can be spawned again.
					t = 0;
					ist=true;
				}
				
				if(Sheep_Play.checkClick == 2 && ist)
				{
					if (t < 100) {
						t++;
					}
					if (t >= 100) {
						ist = false;
						// Any existing object named casau is removed before a new enemy is
						// created.
						GameObject casau = GameObject.Find("casau");
						if (casau)
						{
							Destroy(casau.gameObject) ;
						}
						GameObject go1 = GameObject.FindWithTag("CaSau");
						if (!go1)
						{
							Instantiate(CaSau, CaSau.gameObject.transform.position, Quaternion.identity);
						}
						t = 0 ;
						ist=false;
					}

				}
				// Death spawns the death variant once; the flag is cleared here.
				if(Sheep_Play.diegoiCasau==1)
				{

					Instantiate(CaSaukhiplaydie, CaSau.gameObject.transform.position, Quaternion.identity);

					Sheep_Play.diegoiCasau=0;	

				}
			}
		}
	}
}
