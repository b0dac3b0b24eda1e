/*
 * Runs the main menu. On start it requests a banner and an interstitial ad, configures the ad SDK
 * with this object as its network callback, and on Android creates a native exit dialog. Each
 * frame, the Android back key hides the menu buttons and opens the exit panel, and clicks are
 * raycast and dispatched by the hit collider's name or object.
 */
using UnityEngine;
using System.Collections;


public class mainmenu : PelderixAdSdk.PELDERIXNetworkHandlerDelegate {
	Ray ray;
	RaycastHit hit;

	public GameObject dialogexit;
	public GameObject fb,exit,play,moreapps;
	public GameObject yes,no;

	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;

	public static bool ads=false;

	void Start () {
		PelderixAdSdk.MelrovikAds.getBanner("MainMenu", PelderixAdSdk.MelrovikAds.BannerTopLeftPosition, true);
		PelderixAdSdk.MelrovikAds.getInterestitial("MainMenu");

		// Setup runs only while the SDK reports itself uninitialized, so reloading this scene does
		// not configure it twice.
		if (!PelderixAdSdk.MelrovikAds.melrovikAdsSdk_initialized) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			PelderixAdSdk.NetworkHandler networkHandler = new PelderixAdSdk.NetworkHandler(this);
			PelderixAdSdk.MelrovikAds.setConfig(false, "com.ggs.jungle.animal.rescue.ambulance", "Jungle Animal Rescue Ambulance", "1", networkHandler, PelderixAdSdk.MelrovikAds.ScreenOrientation_Landscape);
		}

		if (Application.platform == RuntimePlatform.Android) {
			// exitClassObject is set only on Android, and the exit click check below also requires
			// Android before calling it.
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");   
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call("CreateExitDialog");
		}
	}

	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape) && Application.platform==RuntimePlatform.Android)
        {
			// Testing play first means a second back press, with the panel already open, requests
			// no extra interstitial.
			if(play.activeSelf)
				{
					dialogexit.SetActive(true);
					PelderixAdSdk.MelrovikAds.getInterestitial("MainMenu");
				}
			
			fb.SetActive(false);
			moreapps.SetActive(false);
			play.SetActive(false);
				
        }
		
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// This is a 3D raycast, so only objects with 3D colliders react to clicks.
			if(Physics.Raycast(ray,out hit))
			{
				if(Input.GetMouseButtonDown(0))
				{
				Debug.Log(hit.collider.name);
				if(hit.collider.name=="play"){
						Application.LoadLevel (1);
				}
				if(hit.collider.name=="moreapps"|| hit.collider.gameObject == moreapps){
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Dev%20House&hl=en");
				}
				if(hit.collider.name=="feedback"){
					AdNetworkID_Android.SendFeedbackMail();
				}
				if(hit.collider.name=="exit" && Application.platform == RuntimePlatform.Android){
						exitClassObject.Call("ShowExitDialog");
				}
				// yes and no are matched by object reference, not by name.
				if(hit.collider.gameObject==yes){
					Application.Quit();
				}
				if(hit.collider.gameObject==no){
					Debug.Log("quit");
					dialogexit.SetActive(false);
					fb.SetActive(true);
					play.SetActive(true);
					moreapps.SetActive(true);
				}
			}
		}

	
	}
	/// <summary>
	/// Waits 0.2 seconds, then resets the sprite to white; it must be started as a coroutine on an
	/// object with a SpriteRenderer.
	/// </summary>
	IEnumerator changecolor(GameObject gob) {
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer> ().color = Color.white;
	}


	/// <summary>
	/// On failure the SDK is initialised with null instead of the fetched data.
	/// </summary>
	public override void NetworkCallFailure(string errorMsg) {
		PelderixAdSdk.MelrovikAds.init(null);
	}

	public override void NetworkCallSuccess(string data) {
		PelderixAdSdk.MelrovikAds.init(data);
	}
}
