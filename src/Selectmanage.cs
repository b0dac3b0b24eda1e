/*
 * Runs a main menu with three panels (main, level list, gun selection), an exit dialog, and a
 * four-slot gun carousel whose slots 2 and 3 must be bought. The static count holds the shown gun
 * index and is written to the "Gun Pass" pref for later scenes, while backValue records the open
 * panel so Escape steps back one level. Start sets up ads and reopens a panel based on
 * GlobalScripts flags, and Update handles raycast clicks on 3D buy objects, Escape and arrow
 * visibility. Purchases take coins from the "Money" pref and set the purchased3/purchased4 prefs
 * that gunSelect reads, and GlobalScripts.currIndex, when true, lets the carousel skip lock
 * checks.
 */
using UnityEngine;
using System;
using GssAdSdk;

public class Selectmanage: GSSNetworkHandlerDelegate {

	public bool status;
	/// <summary>
	/// True while the exit dialog is open, so a second Escape on the main panel does not reopen it.
	/// </summary>
	public bool adds;
	public GameObject panel2, panel1, panelExit, gunLockPanel, GunSelection_panal;
	public GameObject[] Guns, arrows, ContinueBtn;
	public UIButton[] ubtt;
	public UIButton soundbt;
	/// <summary>
	/// 0 = main panel, 1 = level list, 2 = gun selection; Update's Escape handling and the button
	/// handlers keep it in step with the active panel.
	/// </summary>
	public int backValue;
	/// <summary>
	/// Index 0..3 into Guns of the gun currently shown; static, but Start resets it to 0 on each
	/// load.
	/// </summary>
	public static int count;
	public GameObject buyGun3Object, buyGun4Object;
	
	private Ray ray;
	private RaycastHit hit;
	private int money;
	public static bool purchased3, purchased4;

	// Use this for initialization
	void Start () {
		count = 0;

		//tenlogixAds............................................
		if (!TenlogixAds.tenlogixAdsSdk_initialized) {
			// Keeps the screen from dimming while the menu is open.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// The handler's callbacks, NetworkCallSuccess and NetworkCallFailure at the end of the
			// class, finish SDK setup by calling init.
			NetworkHandler networkHandler = new NetworkHandler(this); // whichever class extends GSSNetworkHandlerDelegate
			
			TenlogixAds.setConfig(false,"com.example.dino.deadly.hunter","Dino Deadly Hunter","2",networkHandler, TenlogixAds.ScreenOrientation_Landscape);
		}
		TenlogixAds.getBanner ("MainMenu", TenlogixAds.BannerTopLeftPosition, true);
		
		// If user is coming back from any other screen(i.e. Mission Start screen), We don't requrie an interstitial ad to load again.
		// Else, try to load a fresh ad.
		if (GlobalScripts.BackValueMissionStatement != 1 && GlobalScripts.NextValu != 1)
			TenlogixAds.getInterestitial ("MainMenu");
		//----------------------------------------------------------------
		
		backValue = 0;
		// Stores the just-reset count, so the first gun is the default pass until the player
		// chooses another.
		PlayerPrefs.SetInt ("Gun Pass", count);
		// Coming back from the mission screen opens gun selection directly; the flag is cleared so
		// this happens once per return.
		if (GlobalScripts.BackValueMissionStatement == 1) {
			GunSelection_panal.SetActive (true);
			backValue = 2;

			panel2.SetActive (false);
			panel1.SetActive (false);

			GlobalScripts.BackValueMissionStatement = 0;

			// count is 0 here after the reset above, so this shows Guns[0] and hides Guns[1].
			Guns [count].SetActive (true);
			if(count != 0)
				Guns [count - 1].SetActive (false);
			if(count!=3)
				Guns [count + 1].SetActive (false);
		}
		// Jumps straight to the level list through Play_Button, again clearing the flag so it
		// fires once.
		if (GlobalScripts.NextValu == 1) {
			Play_Button ();
			GlobalScripts.NextValu = 0;
		}

		// ContinueBtn[0] is the normal continue button and ContinueBtn[1] the locked one; a
		// still-active buy object on its slot means that gun is unpaid.
		if (buyGun3Object.activeSelf && count == 2) {
			gunLockPanel.gameObject.SetActive (true);
			ContinueBtn [0].gameObject.SetActive (false);
			ContinueBtn [1].gameObject.SetActive (true);
		}
		if (buyGun4Object.activeSelf && count == 3) {
			gunLockPanel.gameObject.SetActive (true);
			ContinueBtn [0].gameObject.SetActive (false);
			ContinueBtn [1].gameObject.SetActive (true);
		}
		// Passing level 5 unlocks every gun for the carousel.
		if (PlayerPrefs.GetInt ("level_num") > 5) {
			GlobalScripts.currIndex = true;
		}
	}

	void Update(){
		// Once the lock panel is closed on a paid slot, its buy object is hidden every frame.
		if (!gunLockPanel.gameObject.activeSelf && count == 2) {
			buyGun3Object.gameObject.SetActive (false);
		}
		if (!gunLockPanel.gameObject.activeSelf && count == 3) {
			buyGun4Object.gameObject.SetActive (false);
		}

		Debug.Log ("Current count of guns is: " + count);

		//-------------------------------
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Purchases by tapping the 3D objects are matched by collider name, and money is reread
		// from prefs on every click.
		if (Physics.Raycast(ray, out hit) &&  Input.GetMouseButtonDown(0) == true) {
			Debug.Log (hit.collider.name);
			money = PlayerPrefs.GetInt("Money");
			if(hit.collider.name == "buy3"){
				Debug.Log("BUY3");
				// Price 300: with 450 coins, 150 is saved and the lock lifts; with less, nothing
				// changes.
				if(money >= 300){
					money = money - 300;
					PlayerPrefs.SetInt("Money",money);
					gunLockPanel.gameObject.SetActive(false);
					PlayerPrefs.SetInt ("Gun Pass", count);
					GlobalScripts.currIndex = true;
					ContinueBtn[0].gameObject.SetActive (true);
					ContinueBtn[1].gameObject.SetActive (false);
					PlayerPrefs.SetInt("purchased3",1);
				}
			}
			// Price 700, checked together with the name.
			if(hit.collider.name == "buy4" && money >= 700){
				money = money - 700;
				PlayerPrefs.SetInt("Money",money);
				gunLockPanel.gameObject.SetActive(false);
				PlayerPrefs.SetInt ("Gun Pass", count);
				GlobalScripts.currIndex = true;
				ContinueBtn[0].gameObject.SetActive (true);
				ContinueBtn[1].gameObject.SetActive (false);
				PlayerPrefs.SetInt("purchased4",1);
			}
		}
		//-------------------------------
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if(!adds && backValue == 0){
				Exit_Button();
			}
			else if(backValue == 1){
				panel2.SetActive(false);
				panel1.SetActive(true);
				backValue = 0;
			}
			else if(backValue == 2) {
				GunSelection_panal.SetActive(false);
				panel2.SetActive(true);
				backValue = 1;
			}
		}

		// At count 0 arrows[0] is hidden and arrows[1] shown; otherwise arrows[0] and arrows[2]
		// are shown, and at count 3 arrows[2] is hidden and arrows[3] shown.
		if (count == 0) {
			arrows [0].SetActive (false);
			arrows [1].SetActive (true);
		} else {
			arrows [0].SetActive (true);
			arrows [2].SetActive (true);
		}
		if (count == 3) {
			arrows[2].SetActive(false);
			arrows[3].SetActive(true);
		}
	}

	/// <summary>
	/// Button path for buying the gun on the current slot; both slots cost 300 here, and the buy
	/// object is hidden directly instead of waiting for Update.
	/// </summary>
	public void gunPurchase(){
		Debug.Log ("Name: " + this.gameObject.name);
		if (count == 2) {
			money=PlayerPrefs.GetInt("Money");
			Debug.Log("Money: " + money);
			if (money >= 300) {
				money = money - 300;
				PlayerPrefs.SetInt ("Money", money);
				gunLockPanel.gameObject.SetActive (false);
				count = 2;
				PlayerPrefs.SetInt ("Gun Pass", count);
				GlobalScripts.currIndex = true;
				ContinueBtn [0].gameObject.SetActive (true);
				ContinueBtn [1].gameObject.SetActive (false);
				PlayerPrefs.SetInt("purchased3",1);
				buyGun3Object.SetActive(false);
			}
		} else if (count == 3) {
			money=PlayerPrefs.GetInt("Money");
			Debug.Log("Money: " + money);
			if (money >= 300) {
				money = money - 300;
				PlayerPrefs.SetInt ("Money", money);
				gunLockPanel.gameObject.SetActive (false);
				count = 3;
				PlayerPrefs.SetInt ("Gun Pass", count);
				GlobalScripts.currIndex = true;
				ContinueBtn [0].gameObject.SetActive (true);
				ContinueBtn [1].gameObject.SetActive (false);
				PlayerPrefs.SetInt("purchased4",1);
				buyGun4Object.SetActive(false);
			}
		}
	}

	/// <summary>
	/// The button name must parse as an integer (1 = next, 2 = previous); otherwise Convert.ToInt32
	/// throws. With currIndex false, slots 2 and 3 show a lock unless their purchased pref is 1;
	/// with it true, every gun is selectable.
	/// </summary>
	public void gunSelect(UIButton uiBtn){
		int pur3 = PlayerPrefs.GetInt ("purchased3");
		int pur4 = PlayerPrefs.GetInt ("purchased4");
		int btnVal = Convert.ToInt32 (uiBtn.name);
		Debug.Log ("Button is: " + uiBtn.name);
		if (btnVal == 1) {
			if (!GlobalScripts.currIndex) {
				// Clamps at the last slot, so pressing next on gun 3 redraws gun 3.
				if (count != 3) {
					count += 1;
				}
				Debug.Log ("1aa--" + count);
				if (count == 0) {
					gunLockPanel.SetActive (false);
					Guns [0].SetActive (true);
					ContinueBtn [1].SetActive (false);
					ContinueBtn [0].SetActive (true);
					PlayerPrefs.SetInt ("Gun Pass", count);
				} else if (count == 1) {
					gunLockPanel.SetActive (false);
					Guns [0].SetActive (false);
					Guns [1].SetActive (true);
					ContinueBtn [1].SetActive (false);
					ContinueBtn [0].SetActive (true);
					PlayerPrefs.SetInt ("Gun Pass", count);
				} else {
					// For slots 2 and 3 the purchased pref picks the open view or the lock view
					// with its buy object and locked continue button; only the previous
					// neighbour's gun is hidden.
					if (pur4 == 1) {
						if (count == 3) {
							buyGun4Object.SetActive (false);
							gunLockPanel.SetActive (false);
							Guns [2].SetActive (false);
							Guns [3].SetActive (true);
							ContinueBtn [0].SetActive (true);
							ContinueBtn [1].SetActive (false);
						}
					} else if (pur4 != 1 && count == 3) {
						buyGun4Object.SetActive (true);
						gunLockPanel.SetActive (true);
						Guns [2].SetActive (false);
						Guns [3].SetActive (true);
						ContinueBtn [0].SetActive (false);
						ContinueBtn [1].SetActive (true);
					}
					if(pur3 == 1){
						if(count == 2){
							buyGun3Object.SetActive(false);
							gunLockPanel.SetActive(false);
							Guns[1].SetActive(false);
							Guns[2].SetActive(true);
							ContinueBtn[0].SetActive(true);
							ContinueBtn[1].SetActive(false);
						}
					}else if (pur3 != 1 && count == 2) {
						buyGun3Object.SetActive(true);
						gunLockPanel.SetActive(true);
						Guns [1].SetActive (false);
						Guns [2].SetActive (true);
						ContinueBtn [0].SetActive (false);
						ContinueBtn [1].SetActive (true);
					} 
				}
			}
			else {
				// Unlocked mode: the loop hides every gun except Guns[count], so no neighbour
				// bookkeeping is needed.
				if(count != 3){
					count+=1;
				}
				gunLockPanel.SetActive (false);
				for (int i = 0; i < 4; ++i) {
					if(i != count){
						Guns[i].SetActive (false);
					}
					else{
						Guns[count].SetActive (true);
					}
				}
				ContinueBtn [1].SetActive (false);
				ContinueBtn [0].SetActive (true);
				PlayerPrefs.SetInt ("Gun Pass", count);
			}
		}
		if (btnVal == 2) {
			if (!GlobalScripts.currIndex) {
				// Clamps at the first slot.
				if (count != 0) {
					count -= 1;
				}
				Debug.Log ("2aa--" + count);
				if (count == 0) {
					gunLockPanel.SetActive (false);
					Guns [1].SetActive (false);
					Guns [0].SetActive (true);
					ContinueBtn [1].SetActive (false);
					ContinueBtn [0].SetActive (true);
					PlayerPrefs.SetInt ("Gun Pass", count);
				} else if (count == 1) {
					gunLockPanel.SetActive (false);
					Guns [2].SetActive (false);
					Guns [1].SetActive (true);
					ContinueBtn [1].SetActive (false);
					ContinueBtn [0].SetActive (true);
					PlayerPrefs.SetInt ("Gun Pass", count);
				} else  if(count == 2){
					// Stepping back from 3 to 2: gun 2 is shown locked unless purchased3 is 1.
					if (pur3 != 1) {
						buyGun3Object.SetActive (true);
						gunLockPanel.SetActive (true);
						Guns [3].SetActive (false);
						Guns [2].SetActive (true);
						ContinueBtn [0].SetActive (false);
						ContinueBtn [1].SetActive (true);
					}
					else if(pur3 == 1){
						buyGun3Object.SetActive(false);
						gunLockPanel.SetActive(false);
						Guns[3].SetActive(false);
						Guns[2].SetActive(true);
						ContinueBtn[0].SetActive(true);
						ContinueBtn[1].SetActive(false);
					}
				} else if (pur4 != 1) {
					buyGun4Object.SetActive(true);
					gunLockPanel.SetActive (true);
					Guns [2].SetActive (false);
					Guns [3].SetActive (true);
					ContinueBtn [0].SetActive (false);
					ContinueBtn [1].SetActive (true);
				} else if (pur4 == 1) {
					buyGun4Object.SetActive(false);
					gunLockPanel.SetActive (false);
					Guns [2].SetActive (false);
					Guns [3].SetActive (true);
					ContinueBtn [0].SetActive (true);
					ContinueBtn [1].SetActive (false);
				}
			}
			else {
				if(count != 0){
					count -= 1;
				}
				gunLockPanel.SetActive (false);
				for (int i = 0; i < 4; ++i) {
					if(i != count){
						Guns[i].SetActive (false);
					}
					else{
						Guns[count].SetActive (true);
					}
				}
				ContinueBtn [1].SetActive (false);
				ContinueBtn [0].SetActive (true);
				PlayerPrefs.SetInt ("Gun Pass", count);
			}
		}
	}

	/// <summary>
	/// The button name is a 1-based level number; it opens when it is 1 or level_num is at least
	/// its index, e.g. level_num 4 opens buttons 1 to 5. Levels past index 4 unlock every gun.
	/// </summary>
	public void levelselect(UIButton uibutton){
		int btnVal = Convert.ToInt32 (uibutton.name);
		if (btnVal == 1 || PlayerPrefs.GetInt ("level_num") >= btnVal - 1) {
			GlobalScripts.CurrLevelIndex = btnVal - 1;
			if(GlobalScripts.CurrLevelIndex > 4 && GlobalScripts.currIndex == false)
				GlobalScripts.currIndex = true;
			backValue = 2;
			GunSelection_panal.SetActive(true);
			panel2.SetActive(false);
		}
	}

	public void ShowGunSelection(){
		backValue = 2;
		GunSelection_panal.SetActive(true);
		panel2.SetActive(false);
	}

	public void Level_Start () {
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}

	public void Back_ButtonGunSelection(){
		GunSelection_panal.SetActive(false);
		panel2.SetActive(true);
		backValue = 1;
	}

	public void Continue_Button(){
		GunSelection_panal.SetActive(false);
		Level_Start ();
		
	}
	
	//-----------Button Start----------------
	public void Back_Button(){
		panel2.SetActive(false);
		panel1.SetActive(true);
		backValue = 0;
	}
	
	/// <summary>
	/// Writes level_num 4 before drawing the list, so the sprites below are always laid out from
	/// level 4. With 4, the first loop sets ubtt[5..14] to "6".."15" and the second then sets the
	/// same buttons to "b6".."b15"; ubtt needs at least 15 entries.
	/// </summary>
	public void Play_Button()
	{
		PlayerPrefs.SetInt("level_num",4);
		panel1.SetActive(false);
		panel2.SetActive(true);
		backValue = 1;

		//---------------------------
		Debug.Log ("level------"+PlayerPrefs.GetInt("level_num"));
		for (int i=PlayerPrefs.GetInt("level_num")+1; i<15; i++) {
			ubtt[i].normalSprite = (i+1).ToString();
		}
		for (int i=PlayerPrefs.GetInt("level_num"); i<14; i++) {
			ubtt[i+1].normalSprite ="b"+ (i+2).ToString();
		}
		//---------------------------
	}
	
	
	/// <summary>
	/// Requests the exit ad, then swaps the main panel for the exit dialog.
	/// </summary>
	public  void Exit_Button()
	{
		TenlogixAds.getExitAd ("MainMenu");
		panelExit.SetActive (true);
		panel1.SetActive (false);
		adds = true;
	}
	
	public void Really_Exit(){
		adds = false;
		Application.Quit ();
	}
	
	public void Really_Exit_No(){
		panelExit.SetActive (false);
		panel1.SetActive (true);
		// Clearing adds lets Escape on the main panel open the dialog again.
		adds = false;
	}
	
	public void More_Button(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleGames");
	}

	public void Rate_Button(){
		AdNetworkID_Android.SendFeedbackMail();
	}

	private void onModuleFailedEvent()
	{
		
	}
	
	#region GSSNetworkHandlerDelegate implementation
	
	/// <summary>
	/// Failure passes null and success passes the response data; either way init runs, completing
	/// the setup started in Start.
	/// </summary>
	public override void NetworkCallFailure(String errorMsg)
	{	
		TenlogixAds.init (null);
	}
	
	public override void NetworkCallSuccess(String data)
	{
		TenlogixAds.init (data);
	}
	#endregion
}
