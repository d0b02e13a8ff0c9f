/*
 * Spawns new columns each time the player jumps. Update reacts once per jump, reading the jump
 * level from DieuKhienClick.kiemTraClick: level 1 spawns a column at x = 11, and level 2 spawns at
 * 11 and 12. GoiCotNhayMuc1 picks the column kind with odds set by Diem.Score. GoiCot6 runs a
 * two-stage sequence of Cot6 pieces while ktrd6 is 2.
 */
using UnityEngine;
public class GoiCot : MonoBehaviour {
	public GameObject Coin;
	public GameObject Cot6Rong;
	public GameObject Cot6Dichuyen;
	public GameObject Cot5Bang;
	public GameObject Cot4roiXuong;
	public GameObject Cot3Rong;
	public GameObject Cot2;
	public GameObject Cot;
	public int lanNhay;
	public int th;
	public int checkmucnhay;
	int dung; //set gia tri tranh viec goi 2 cot
	
	int demRong;	//dem cot Rong

	int rd6; //bien random cot 6
	int dungkt;	//bien kiem tra neu cot6 nhay muc 2 roi thi ko cho random cot 6 trong voi
	public int ktrd6=1;	//bien random cot 6





	/// <summary>
	/// Lowered before every spawn, so each new object gets a distinct z.
	/// </summary>
	float z=-0.0001f;


	// Use this for initialization
	void Start () {
		ktrd6 = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		// dung is set here and cleared only when ktNhay goes false, so this block runs once per
		// jump.
		if(dung==0 && DieuKhienClick.ktNhay==true)
		{

			checkmucnhay = DieuKhienClick.kiemTraClick; 
			dung=1;

			if(ktrd6==2)
			{

				GoiCot6();
			}
			// When GoiCot6 finishes its sequence it sets dungkt to 1, which skips the normal spawn
			// in the same pass. dungkt is cleared right after.
			if(ktrd6==1 && dungkt==0)
			{
			

				if (checkmucnhay == 1)
				{
					GoiCotNhayMuc1(11); 
				}
				if (checkmucnhay == 2)
				{
					GoiCotNhayMuc1(11); 
					GoiCotNhayMuc1(12);
				}
				if(!GameObject.FindWithTag("Cot6"))
				{
					// Range(1, 4) yields 1 to 3, so with no Cot6 on screen, two in three jumps
					// queue a Cot6 sequence for the next jump.
					rd6=Random.Range(1, 4 );
					if(rd6==3)
					{
						ktrd6=1;
					}
					else
					{
						ktrd6=2;
						lanNhay = 0; //lan nay tuc tuc la cot 6 roi va co hai kha nang. 0 la len roi xuong va 1 la len ro`i di chuyen sang phai.
					}
				}
			}
			dungkt=0;
		}
		if(DieuKhienClick.ktNhay==false)
		{
			dung=0;
		}
	}
	/// <summary>
	/// The lanNhay == 1 test comes before the 0 test, so setting lanNhay to 1 in stage 0 waits for
	/// the next jump instead of running both stages in one call. At level 2, stage 0 places both
	/// pieces at once.
	/// </summary>
	void GoiCot6()
	{
		if (lanNhay == 1)
		{
			z-=0.0001f;
			if (checkmucnhay == 1)
			{
				Instantiate (Cot6Rong, new Vector3 (11, -2, z), Quaternion.identity);
				ktrd6=1;
				dungkt=1;
			}
			if (checkmucnhay == 2)
			{
				Instantiate (Cot6Rong, new Vector3 (11, -2, z), Quaternion.identity);
				GoiCotNhayMuc1 (12);
				ktrd6=1;
				dungkt=1;
			}
		}
		if (lanNhay == 0)
		{
			z-=0.0001f;
			if (checkmucnhay == 1)
			{
				Instantiate (Cot6Dichuyen, new Vector3 (11, -3.671f, z), Quaternion.identity);
				lanNhay = 1;
			}
			if (checkmucnhay == 2)
			{
				Instantiate (Cot6Dichuyen, new Vector3 (11, -3.671f, z), Quaternion.identity);
				z-=0.0001f;
				Instantiate (Cot6Rong, new Vector3 (12, -2, z), Quaternion.identity);
				ktrd6=1;
				dungkt=1;
			}
		}
	}
	void GoiCotNhayMuc1(float tx)
	{
		// Range(1, 17) gives 1 to 16. Values 1 to 3 pick special columns and the rest a plain Cot.
		// Higher scores narrow the range: at score 40 the odds of a special are 3/16, and from 201
		// to 500 they are 3/4.
		int rd=Random.Range(1, 17 );
		if (Diem.Score > 500)
		{
			if (Diem.Score % 14 == 0)
			{
				rd = 4;
			}
			else
			{
				rd = Random.Range(1, 4);
			}
		}
		else
		if (Diem.Score > 200)
		{
			rd = Random.Range(1, 5);
		}
		else
		if (Diem.Score > 150)
		{
			rd = Random.Range(1, 6);
		}
		else
		if (Diem.Score > 100)
		{
			rd = Random.Range(1, 8);
		}
		else
		if (Diem.Score > 50)
		{
			rd = Random.Range(1, 12);
		}
		switch(rd)
		{
		case 1:
			z-=0.0001f;
			// demRong counts special columns. Odd counts give Cot2, or Cot4roiXuong in case 3.
			// Even counts give Cot3Rong, except that cases 2 and 3 give Cot5Bang on counts of the
			// form 4k + 2. For example, counts 1 to 4 in case 2 give Cot2, Cot5Bang, Cot2,
			// Cot3Rong.
			demRong++;		
			if(demRong%2!=0)
			{
				z-=0.0001f;
				Instantiate(Cot2, new Vector3(tx, -3.689215f, z), Quaternion.identity);
			}
			else
			{
				Instantiate(Cot3Rong, new Vector3(tx, -2f, z), Quaternion.identity);
			}
			break;
		case 2:
			z-=0.0001f;
			demRong++;
			if(demRong%2!=0)
			{
				z-=0.0001f;
				Instantiate(Cot2, new Vector3(tx, -3.689215f, z), Quaternion.identity);
			}
			else
			{
				if((demRong+2)%4==0)
				{
					Instantiate(Cot5Bang, new Vector3(tx, -3.671f, z), Quaternion.identity);
				}
				else
				{
					Instantiate(Cot3Rong, new Vector3(tx, -2f, z), Quaternion.identity);
				}
			}
			break;
		case 3:
			z-=0.0001f;
			demRong++;	
			if(demRong%2!=0)
			{
				z-=0.0001f;
				Instantiate(Cot4roiXuong, new Vector3(tx, -3.689215f, z), Quaternion.identity);
			}
			else
			{
				if((demRong+2)%4==0)
				{
					Instantiate(Cot5Bang, new Vector3(tx, -3.671f, z), Quaternion.identity);
				}
				else
				{
					Instantiate(Cot3Rong, new Vector3(tx, -2f, z), Quaternion.identity);
				}
			}
			break;
		default:
			z-=0.0001f;
			Instantiate(Cot, new Vector3(tx, -3.689215f, z), Quaternion.identity);
			// A coin appears only with rd 4, when Score is even below 200 or a multiple of 7 from
			// 200 on. Above 500, a multiple of 14 forces rd 4 and so always brings a coin.
			if (Diem.Score % (Diem.Score < 200 ? 2 : 7) == 0 && rd == 4)
			{
				Instantiate(Coin, new Vector3(tx,Coin.transform.position.y, z), Quaternion.identity);
			}
			break;
		}
	}
}
