/*
 * Runs a level-select screen that clamps saved "LevelOpen" progress, creates an Android exit
 * dialog through a Java plugin, and raycasts from the mouse each frame. Clicking a collider named
 * "1" to "5" plays the button sound and loads the scene that many build indices ahead, while
 * "Back" or Escape on Android loads the previous scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelection : MonoBehaviour {
	
	public bool check;
	RaycastHit hit;
	
	public GameObject[] levels;
	public GameObject[] locks;
	int levelOpen;
	
	public GameObject MainPanel,gunPanel,levelPanel;
	
	static Dictionary<string,int> cf;
    public AudioClip bsound;
	
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	
	void Awake(){
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		// An unset key reads 0, so the first launch opens level 1; a stored 6 is clamped back to
		// 5.
		if(PlayerPrefs.GetInt("LevelOpen") == 0){
			PlayerPrefs.SetInt("LevelOpen",1);
		}		
		if(PlayerPrefs.GetInt("LevelOpen") == 6){
			PlayerPrefs.SetInt("LevelOpen",5);
		}
		
		levelOpen = PlayerPrefs.GetInt("LevelOpen");
	}
	
	void Start () {
		
		if(Application.platform == RuntimePlatform.Android){
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity"); 
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance"); 
			exitClassObject.Call("CreateExitDialog");
		}
		
	}
	
	
	void Update () {
		
		
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(Application.platform == RuntimePlatform.Android){
				Application.LoadLevel(Application.loadedLevel - 1);
			}
		}
			
				
		// Every frame this overrides the value read in Awake, so the first five levels entries
		// always get colliders enabled and sprites hidden; levels needs at least five entries.
		levelOpen = 5;
		for(int l = 0; l < levelOpen ; l++){
			levels[l].GetComponent<BoxCollider>().enabled = true;
			levels[l].GetComponent<SpriteRenderer>().enabled = false;
		}
		

		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
	
		if(check){
			if(Input.GetMouseButtonDown(0)){
				switch (hit.collider.name)
				{
				case "1":
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel + 1);
					break;
			
				case "2":   
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel + 2);
					break;
				case "3":   
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel + 3);
					break;
				case "4":   
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel + 4);
					break;
				case "5":   
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel + 5);
					break;
				case "Back":   
					audio.PlayOneShot(bsound);
					Application.LoadLevel(Application.loadedLevel -1);
					break;
				}
				
			}
		}
		
			
		    
	}
	
}
