/*
 * Runs a shop screen that checks each world-space click against six anchor transforms. On a hit it
 * spawns that anchor's prefab and starts a purchase with OnlineManager.BuyItem. Awake hooks
 * OnProductPurchased to the billing event, and that handler credits each coin pack through AddCoin
 * and sets the pack's static flag to 1. The first Update saves the balance into checkCoin and
 * starts in-app billing. Each later frame changes a flag from 1 to 2 and forces "Score_Coin" back
 * to checkCoin plus the pack amount. Nothing here sets a flag back to 0, so each pack is credited
 * at most once while those static values last.
 */
using UnityEngine;

public class MuaCoin : MonoBehaviour {

	public GameObject removeAds;
	public GameObject g100;
	public GameObject g210;
	public GameObject g330;
	public GameObject g460;
	public GameObject g600;

	public Transform vtcoin_Muc1;
	public Transform vtcoin_Muc2;
	public Transform vtcoin_Muc3;
	public Transform vtcoin_Muc4;
	public Transform vtcoin_Muc5;
	public Transform vtcoin_Muc6;

	/// <summary>
	/// Product ids passed to BuyItem when buying and to IsBuyItem when confirming.
	/// </summary>
	public const string CONSUMABLE_PRODUCT_ID = "remove_ads";
	public const string CONSUMABLE_PRODUCT_ID1 = "100gcoin";
	public const string CONSUMABLE_PRODUCT_ID2 = "210gcoin";
	public const string CONSUMABLE_PRODUCT_ID3 = "330gcoin";
	public const string CONSUMABLE_PRODUCT_ID4 = "460gcoin";
	public const string CONSUMABLE_PRODUCT_ID5 = "600gcoin";
	public const string NON_CONSUMABLE_PRODUCT_ID = "NonConsumableExample";

	/// <summary>
	/// Passed to InitInApp once, on the first Update.
	/// </summary>
	private const string base64Key = "YOUR_BASE64_LICENSE_KEY";

	#region Cac gia tri kiem tra
	
	/// <summary>
	/// Time before which further clicks are ignored, set 0.2s after each accepted click.
	/// </summary>
	private float t = 0.0f;
	/// <summary>
	/// Per-pack state: 0 means not credited, 1 means credited by the event but not yet checked, 2
	/// means checked in Update.
	/// </summary>
	private static int thanhToan1 = 0;
	private static int thanhToan2 = 0;
	private static int thanhToan3 = 0;
	private static int thanhToan4 = 0;
	private static int thanhToan5 = 0;
	/// <summary>
	/// Coin balance saved on the first Update, used as the base for every check.
	/// </summary>
	private int checkCoin = 0;
	/// <summary>
	/// Half the height of each hit box; the half-width is 2.5 times this. An anchor at (0,0)
	/// accepts x in (-1.25, 1.25) and y in (-0.5, 0.5).
	/// </summary>
	private float khoangClick = .5f;
	private bool loiStart=true;
	#endregion
	void Awake()
	{
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		
	}


	#region Thanh toan
	void Update () {
		
		// Start-up work runs on the first frame, after Awake has subscribed.
		if (loiStart) {
			checkCoin  = PlayerPrefs.GetInt("Score_Coin");
            OnlineManager.InitInApp(base64Key);
			loiStart = false;
		}
		
		Vector3 mousePosi = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			if(Time.time > t)
			{	
				t = Time.time + .2f;
				
				// The remove-ads anchor is only tested while "DungQuangCao" is 0, and a successful
				// purchase sets it to 1.
				if(PlayerPrefs.GetInt("DungQuangCao")==0){
					
					// The boxes are tested one after another with no else, so a click inside two
					// overlapping boxes starts both purchases.
					if(mousePosi.x<vtcoin_Muc1.position.x+2.5F*khoangClick){
						if(mousePosi.x>vtcoin_Muc1.position.x-2.5F*khoangClick){
							if(mousePosi.y<vtcoin_Muc1.position.y+khoangClick){
								if(mousePosi.y>vtcoin_Muc1.position.y-khoangClick){
									Debug.Log ("Mua coin Muc1");
									Instantiate(removeAds,vtcoin_Muc1.gameObject.transform.position,Quaternion.identity);
									OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID);
								}
							}
						}
					}
				}
				if(mousePosi.x<vtcoin_Muc2.position.x+2.5F*khoangClick){
					if(mousePosi.x>vtcoin_Muc2.position.x-2.5F*khoangClick){
						if(mousePosi.y<vtcoin_Muc2.position.y+khoangClick){
							if(mousePosi.y>vtcoin_Muc2.position.y-khoangClick){
								Debug.Log ("Mua coin Muc2");
								Instantiate(g100,vtcoin_Muc2.gameObject.transform.position,Quaternion.identity);
								OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID1);
							}
						}
					}
				}

				if(mousePosi.x<vtcoin_Muc3.position.x+2.5F*khoangClick){
					if(mousePosi.x>vtcoin_Muc3.position.x-2.5F*khoangClick){
						if(mousePosi.y<vtcoin_Muc3.position.y+khoangClick){
							if(mousePosi.y>vtcoin_Muc3.position.y-khoangClick){
								Debug.Log ("Mua coin Muc3");
								Instantiate(g210,vtcoin_Muc3.gameObject.transform.position,Quaternion.identity);
								OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID2);
							}
						}
					}
				}

				if(mousePosi.x<vtcoin_Muc4.position.x+2.5F*khoangClick){
					if(mousePosi.x>vtcoin_Muc4.position.x-2.5F*khoangClick){
						if(mousePosi.y<vtcoin_Muc4.position.y+khoangClick){
							if(mousePosi.y>vtcoin_Muc4.position.y-khoangClick){
								Debug.Log ("Mua coin Muc4 ");
								Instantiate(g330,vtcoin_Muc4.gameObject.transform.position,Quaternion.identity);
								OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID3);
							}
						}
					}
				}

				if(mousePosi.x<vtcoin_Muc5.position.x+2.5F*khoangClick){
					if(mousePosi.x>vtcoin_Muc5.position.x-2.5F*khoangClick){
						if(mousePosi.y<vtcoin_Muc5.position.y+khoangClick){
							if(mousePosi.y>vtcoin_Muc5.position.y-khoangClick){
								Debug.Log ("Mua coin Muc5");
								Instantiate(g460,vtcoin_Muc5.gameObject.transform.position,Quaternion.identity);
								OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID4);
							}
						}
					}
				}

				if(mousePosi.x<vtcoin_Muc6.position.x+2.5F*khoangClick){
					if(mousePosi.x>vtcoin_Muc6.position.x-2.5F*khoangClick){
						if(mousePosi.y<vtcoin_Muc6.position.y+khoangClick){
							if(mousePosi.y>vtcoin_Muc6.position.y-khoangClick){
								Debug.Log ("Mua coin Muc6 ");
								Instantiate(g600,vtcoin_Muc6.gameObject.transform.position,Quaternion.identity);
                                OnlineManager.BuyItem(CONSUMABLE_PRODUCT_ID5);

							}
						}
					}
				}
				
			}
		}
		// Example: checkCoin is 50 and the 100 pack is bought. The event raises the balance to
		// 150, which matches, so nothing is written. If the balance were 160, it would be set back
		// to 150.
		if(thanhToan1==1){
			thanhToan1=2;
			if(checkCoin+100!=PlayerPrefs.GetInt ("Score_Coin")){
				
				PlayerPrefs.SetInt ("Score_Coin",checkCoin+100);
			}
		}
		if(thanhToan2==1){
			thanhToan2=2;
			
			if(checkCoin+210!=PlayerPrefs.GetInt ("Score_Coin")){
				PlayerPrefs.SetInt ("Score_Coin",checkCoin+210);
			}
		}
		if(thanhToan3==1){
			thanhToan3=2;
			
			if(checkCoin+330!=PlayerPrefs.GetInt ("Score_Coin")){
				PlayerPrefs.SetInt ("Score_Coin",checkCoin+330);
			}
		}
		if(thanhToan4==1){
			thanhToan4=2;
			
			if(checkCoin+460!=PlayerPrefs.GetInt ("Score_Coin")){
				PlayerPrefs.SetInt ("Score_Coin",checkCoin+460);
			}
		}
		if(thanhToan5==1){
			thanhToan5=2;
			
			if(checkCoin+600!=PlayerPrefs.GetInt ("Score_Coin")){
				PlayerPrefs.SetInt ("Score_Coin",checkCoin+600);
			}
		}
		
		
		
	}
	#endregion
	#region Event chay neu nhu thanh toan thanh cong
	/// <summary>
	/// Every product is checked with IsBuyItem rather than reading which product came back. Coin
	/// packs are guarded by their flags, but remove-ads has none and rewrites its prefs on each
	/// success.
	/// </summary>
	void OnProductPurchased(BillingResult result) {
		if (result.isSuccess) {
			
			if(OnlineManager.IsBuyItem(CONSUMABLE_PRODUCT_ID)) {
				PlayerPrefs.SetInt("DungQuangCao",1);
				PlayerPrefs.SetInt ("NotBanner",1);
				
				// Turns off IMGUI interaction from this point on.
				GUI.enabled = false;	
			}
			
			if(OnlineManager.IsBuyItem (CONSUMABLE_PRODUCT_ID1)&& thanhToan1==0) {
				thanhToan1=1;
				AddCoin(100);
				
				GUI.enabled = false;
				
			}
			
			
			if(OnlineManager.IsBuyItem (CONSUMABLE_PRODUCT_ID2)&& thanhToan2==0) {
				thanhToan2=1;
				AddCoin(210);
				
				GUI.enabled = false;
				
			}
			if(OnlineManager.IsBuyItem (CONSUMABLE_PRODUCT_ID3)&& thanhToan3==0) {
				thanhToan3=1;
				AddCoin(330);
				
				GUI.enabled = false;
				
			}
			if(OnlineManager.IsBuyItem (CONSUMABLE_PRODUCT_ID4)&& thanhToan4==0) {
				thanhToan4=1;
				AddCoin(460);
				
				GUI.enabled = false;
				
			}
			if(OnlineManager.IsBuyItem (CONSUMABLE_PRODUCT_ID5)&& thanhToan5==0) {
				thanhToan5=1;
				AddCoin(600);
				
				GUI.enabled = false;
				
			}
			
		} else {
		}
	}
	
	
	void AddCoin(int coin)
	{
		// Reads and then writes the balance, adding to whatever the key holds right now.
		int s  = PlayerPrefs.GetInt("Score_Coin");
		PlayerPrefs.SetInt("Score_Coin",s+coin);
	}
	#endregion



}
