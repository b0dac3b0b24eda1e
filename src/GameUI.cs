/*
 * Runs one level: Start resets the shared counters through StartLevel, turns on the chosen gun and
 * restores normal time. Update then drives a state kept in GlobalScripts. A 25-second logo phase
 * (GameWelcome) hands over to GamePlay, after which the level countdown runs. GlobalScripts.Mode
 * picks the panel shown: 0 for play, 1 for failure, 2 for pause, while Levelsuccesflag shows the
 * win panel. The isWinShow field makes each panel set-up run once, and the button handlers reset
 * time, sound and mode before resuming or loading another scene. Most game state lives in statics
 * of GlobalScripts and Hit_Body, which other scripts share.
 */
using UnityEngine;
using System.Collections;
using GssAdSdk;
using System.Collections.Generic;

public class GameUI : GSSNetworkHandlerDelegate {

	public GameObject gun;
	/// <summary>
	/// Indexed by Selectmanage.count in Start: when the count is 0 to 3, exactly one of guns[0..3]
	/// is enabled, and each of the four needs a Gun component.
	/// </summary>
	public GameObject[] guns;

	//level1
	public UILabel DimndCount1;
	public UILabel Dollars;
	// Level2
	public UILabel DimndCount2;
	public UILabel Dollars2;

	public UILabel levelLabel;
	public UILabel timeUILabel;
	public UILabel scoreLabel;
	public UILabel enemycount;
	public UILabel headshot_count;
	/// <summary>
	/// Level roots indexed by GlobalScripts.CurrLevelIndex; StartLevel and GamePlay both activate
	/// the current one.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Set true only by GamePlay, so Escape cannot pause during the logo phase.
	/// </summary>
	public bool val;

	/// <summary>
	/// Seconds left per level, indexed by CurrLevelIndex and counted down in place by Update, so
	/// the array needs an entry for each level index that is played.
	/// </summary>
	public float[] timeLimit;

	public  GameObject[]  dinos1;
	public  GameObject[]  dinos2;
	public  GameObject[]  dinos3;
	public  GameObject[]  dinos4;
	public  GameObject[]  dinos5;
	public  GameObject dinosaur;
	static int targets=0;
	public GameObject deadCamera;
    public GameObject headshots;

    /// <summary>
    /// Scaled seconds of the logo phase; Update calls GamePlay on the first GameWelcome frame after
    /// this drops below zero.
    /// </summary>
    float Logo_time = 25.0f;
	public GameObject enemies;
    public GameObject cMainCamera;
	public GameObject Pause_Panel;
	public GameObject Dead_Panel;
	public GameObject Succes_Panel;
	public GameObject Every_Panel;
	public GameObject Failed_Panal;
	public GameObject LastCompleate_Panel;

	public UILabel berifLabel;
	public UILabel uiLabel_other;
	public GameObject sprite_logo;
	
	Color timeColor;
	/// <summary>
	/// Alpha of the timer label while it flashes; it falls from 1 toward 0 and then jumps back to
	/// 1.
	/// </summary>
	float fadeTimer = 1;
	
	/// <summary>
	/// Guard so the pause, fail or win set-up in Update runs once per showing; only Resume_Button
	/// clears it again.
	/// </summary>
	bool isWinShow = false;

	public TextMesh money;
	public TextMesh dimond;
	public TextMesh money1;
	public TextMesh dimond1;

	public bool showRingDirection = false;
	public Transform aktRingPos;
	public int ringsRemaining = 0;

	bool mission = false;

    bool isZoom=false;

	void Start() {
		 // Stores the level-1 diamond label's text under the Diamonds key before StartLevel resets
		 // the shared counters.
		 PlayerPrefs.SetString("Diamonds", DimndCount1.text);
	
		Debug.Log("Curren gun is number: " + Selectmanage.count);
		
		val = false;

		timeColor = timeUILabel.color;
		
		StartLevel();
		
		GlobalScripts.Levelsuccesflag = false;

		// Values outside 0 to 3 match no branch and leave the guns as the scene set them.
		if (Selectmanage.count == 0) {
			guns[0].SetActive(true);
			guns[0].GetComponent<Gun>().Active = true;
			guns[1].SetActive(false);
			guns[1].GetComponent<Gun>().Active = false;
			guns[2].SetActive(false);
			guns[2].GetComponent<Gun>().Active = false;
			guns[3].SetActive(false);
			guns[3].GetComponent<Gun>().Active = false;
		}
		if (Selectmanage.count == 1) {
			guns[0].SetActive(false);
			guns[0].GetComponent<Gun>().Active = false;
			guns[1].SetActive(true);
			guns[1].GetComponent<Gun>().Active = true;
			guns[2].SetActive(false);
			guns[2].GetComponent<Gun>().Active = false;
			guns[3].SetActive(false);
			guns[3].GetComponent<Gun>().Active = false;
		}
		if (Selectmanage.count == 2) {
			guns[0].SetActive(false);
			guns[0].GetComponent<Gun>().Active = false;
			guns[1].SetActive(false);
			guns[1].GetComponent<Gun>().Active = false;
			guns[2].SetActive(true);
			guns[2].GetComponent<Gun>().Active = true;
			guns[3].SetActive(false);
			guns[3].GetComponent<Gun>().Active = false;
		}
		if (Selectmanage.count == 3) {
			guns[0].SetActive(false);
			guns[0].GetComponent<Gun>().Active = false;
			guns[1].SetActive(false);
			guns[1].GetComponent<Gun>().Active = false;
			guns[2].SetActive(false);
			guns[2].GetComponent<Gun>().Active = false;
			guns[3].SetActive(true);
			guns[3].GetComponent<Gun>().Active = true;

		}
		// The shared gun object stays hidden through the logo phase; GamePlay shows it.
		gun.gameObject.SetActive(false);
		// StartLevel left timeScale at 0, and Start sets it back to 1 after that call returns;
		// without this, Update's logo countdown, which uses Time.deltaTime, would never advance.
		GlobalScripts.Mode = 0;
		// Normal

		Time.timeScale = 1.0f;

		Pause_Panel.SetActive(false);

		//for level 1
		for(int i=0;i<dinos1.Length;i++){
			// Every dinosaur in the five level arrays walks at half speed; each element needs a
			// legacy Animation with a walk clip.
			dinos1[i].animation["walk"].speed = 0.5f;
		}
		//for level 2
		for(int i=0;i<dinos2.Length;i++){
			dinos2[i].animation["walk"].speed = 0.5f;
		}
		//for level 3
		for(int i=0;i<dinos3.Length;i++){
			dinos3[i].animation["walk"].speed = 0.5f;
		}
		//for level 4
		for(int i=0;i<dinos4.Length;i++){
			dinos4[i].animation["walk"].speed = 0.5f;
		}
		//for level 5
		for(int i=0;i<dinos5.Length;i++){
			dinos5[i].animation["walk"].speed = 0.5f;
		}
	}

	// Formats a time (in seconds) as a string so we can show it in our UI.

	string GetTimeString(float sec){
		string str = "00:00:00";
	
		// Truncates to whole minutes, then whole seconds: 75.6 s gives minutes 1 and seconds 15,
		// shown as 01:15, and a value just below zero such as -0.01 gives 00:00.
		int minutes = (int)(sec / 60);	//minutes
		int seconds = (int) (sec - minutes * 60);	//seconds
		string str_m, str_s;
		
		str_s = seconds.ToString ();
		if (seconds < 10) {
			str_s = "0" + seconds.ToString ();
		}
		
		str_m = minutes.ToString();
		if(minutes < 10){
			str_m = "0" + minutes.ToString();
		}
		
		str = str_m + ":" + str_s;
		// Besides returning the text, writes it into the timer label, which is what Update relies
		// on.
		timeUILabel.text = str;
		
		return str;
	}

	/// <summary>
	/// Runs every frame, even while paused; with timeScale 0, Time.deltaTime is 0, so the level
	/// timer holds still while panels stay shown.
	/// </summary>
	void Update () {
		print ("Money in playerPrefs is: " + PlayerPrefs.GetInt ("Money"));

        // Headshot UI is hidden on the first three levels; StartLevel fills its counter only for
        // indices 3 and 4.
        if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2)
        {
            headshots.SetActive(false);
        }

		if(GlobalScripts.gameState == GlobalScripts.GameState.GameWelcome)
		{
			// Tested before the decrement, so GamePlay runs on the frame after Logo_time passes
			// zero; GamePlay changes the state, so this fires once.
			if (Logo_time < 0.0f)
			{
             GamePlay();
			}   
			Logo_time -= Time.deltaTime;
		}

		// Escape pauses only while playing normally, not once the level is won, and only after
		// GamePlay has set val.
		if (Input.GetKeyDown (KeyCode.Escape) && GlobalScripts.Mode == 0 && val && !GlobalScripts.Levelsuccesflag) {
			StopFunc();	
		}

		// Update enemy counter (how many enemies were SHOT)
		if(!GlobalScripts.Levelsuccesflag){
			// Shot count is the starting total minus those still counted: with 5 at the start and
			// 3 left, the label reads [2/5]. It stops updating once the level is won, which keeps
			// the final figure.
			enemycount.text = "[" + (GlobalScripts.initEnemyCount - GlobalScripts.LevelTargetCount) + "/" + GlobalScripts.initEnemyCount.ToString()+"]";
		}

		// Pause state, entered through StopFunc setting Mode to 2; it writes the mission brief,
		// re-shows Pause_Panel, unlocks the cursor and freezes time.
		if (GlobalScripts.Mode == 2 && GlobalScripts.Mode != 1 && !isWinShow) {
			isWinShow = true;
			GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(false);
			GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Every_Panel.SetActive (false);
			berifLabel.text = GetBerif ();
			Pause_Panel.gameObject.SetActive (true);

			if(GlobalScripts.soundBool==true)
			{
				// Muted only when sound is enabled; the resume and menu handlers restore the
				// volume under the same test.
				AudioListener.volume=0;
			}

			Screen.lockCursor =false;
			Time.timeScale = 0.0f;
		}

		else if (GlobalScripts.Mode == 1 && !isWinShow) {
			isWinShow = true;
			GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(false);
			GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Pause_Panel.gameObject.SetActive (false);
			Every_Panel.gameObject.SetActive (false);
			Failed_Panal.gameObject.SetActive (true);
			Succes_Panel.gameObject.SetActive (false);
			if (cMainCamera.transform != null) {
			cMainCamera.gameObject.SetActive (false);
				
			}
			Time.timeScale = 0.0f;

                    MelrovikAds.getInterestitial("GamePlay");
		}

        // Applied to two bools, '&' evaluates both sides and gives the same result as '&&'.
        if (GlobalScripts.Levelsuccesflag & !isWinShow)
        {


            Debug.Log("Level Success");
            GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(false);
            GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = false;
            isWinShow = true;

            Screen.lockCursor = false;
            Time.timeScale = 0.0f;
            Every_Panel.gameObject.SetActive(false);

            // Index 4 uses the final-completion panel and its own text meshes. Other levels append
            // score and diamonds to the regular success texts and reset the twelve Hit_Body hit
            // counters to 0 and lives to 3.
            if (GlobalScripts.CurrLevelIndex == 4)
            {
                // Builds on the regular money mesh's text plus the score label; isWinShow keeps
                // this from being appended a second time.
                money1.text = money.text + " " + scoreLabel.text;
                dimond1.text = dimond.text + " " + GlobalScripts.DimndCount;
                LastCompleate_Panel.gameObject.SetActive(true);

            }

            else
            {
                money.text = money.text + " " + scoreLabel.text;
                dimond.text = dimond.text + " " + GlobalScripts.DimndCount;
                Succes_Panel.gameObject.SetActive(true);
                Hit_Body.dino1 = 0;
                Hit_Body.dino2 = 0;
                Hit_Body.dino3 = 0;
                Hit_Body.dino4 = 0;
                Hit_Body.dino5 = 0;
                Hit_Body.dino6 = 0;
                Hit_Body.dino7 = 0;
                Hit_Body.dino8 = 0;
                Hit_Body.dino9 = 0;
                Hit_Body.dino10 = 0;
                Hit_Body.dino11 = 0;
                Hit_Body.dino12 = 0;
                Hit_Body.totalLife1 = 3;
                Hit_Body.totalLife2 = 3;
                Hit_Body.totalLife3 = 3;
                Hit_Body.totalLife4 = 3;
                Hit_Body.totalLife5 = 3;
                Hit_Body.totalLife6 = 3;
                Hit_Body.totalLife7 = 3;
                Hit_Body.totalLife8 = 3;
                Hit_Body.totalLife9 = 3;
                Hit_Body.totalLife10 = 3;
                Hit_Body.totalLife11 = 3;
                Hit_Body.totalLife12 = 3;
            }
                MelrovikAds.getInterestitial("GamePlay");
            if (GlobalScripts.soundBool == true)
            {
                AudioListener.volume = 0;
            }
        }
        // Update time limit (for certain levels) and timer UI
        if (GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying){

             // Running out only sets Mode to 1; the failure panel appears on the next frame
             // through the Mode 1 branch above.
             if(timeLimit[GlobalScripts.CurrLevelIndex] <= 0){
                //No time left! End the game.
                GlobalScripts.Mode = 1;
             }
             else {
                //If there's ten or less seconds left, start flashing the timer.
                if(timeLimit[GlobalScripts.CurrLevelIndex] <= 10){
                    // Alpha falls by 2 per second, from 1 to 0 in about half a second, and a value
                    // of 0 is put back to 1 before display. The label therefore flashes about
                    // twice a second without ever fully vanishing.
                    fadeTimer = Mathf.Max(fadeTimer - Time.deltaTime *2, 0);
                    if(fadeTimer == 0) fadeTimer = 1;
                    timeColor.a = fadeTimer;
                    timeUILabel.color = timeColor;
                }
                //Update the time
                timeLimit[GlobalScripts.CurrLevelIndex] -= Time.deltaTime;
                //Update the UI
                GetTimeString(timeLimit[GlobalScripts.CurrLevelIndex]);
             }
        }
	}

	// Begins the welcome phase, in which Update counts the logo time down, a frame after StartLevel.
	IEnumerator waitsometime(){
		yield return null;
		GlobalScripts.gameState = GlobalScripts.GameState.GameWelcome;
	}

	IEnumerator	TimeLimitSound(){
		int i = 0;
		while(i < 3){
			yield return new WaitForSeconds (1);
			i++;

		}
	}

	/// <summary>
	/// Undoes the pause set-up: clearing isWinShow lets Update show a panel again, and Mode 0 stops
	/// the pause branch from matching.
	/// </summary>
	public void Resume_Button() {
		isWinShow = false;
		
		if (GlobalScripts.soundBool == true) 
		{
			AudioListener.volume = 1;
			AudioListener.pause = false;
		}
        GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = true;
		
        GlobalScripts.Mode = 0;
		Time.timeScale = 1;
		Pause_Panel.SetActive (false);
		Every_Panel.gameObject.SetActive (true);
	}

	public void Main_Button() {
		if (GlobalScripts.soundBool == true) 
		{
			AudioListener.volume = 1;
		}
		// timeScale carries over across scene loads, so it is set back to 1 before leaving.
		Time.timeScale = 1;
		GlobalScripts.Mode = 0;
		Application.LoadLevel(0);
	}

	public void Next_Level() {
		if (GlobalScripts.soundBool == true) 
		{
			AudioListener.volume = 1;
		}

		// Advances the index before loading scene 0 and raises the saved level_num when the new
		// index is higher, so finishing index 2 for the first time stores 3.
		GlobalScripts.CurrLevelIndex = GlobalScripts.CurrLevelIndex +1;
		GlobalScripts.Levelsuccesflag = false;
		Time.timeScale = 1;	
		GlobalScripts.Mode = 0;
		Succes_Panel.SetActive (false);

		if(GlobalScripts.CurrLevelIndex > PlayerPrefs.GetInt("level_num"))
		{
			PlayerPrefs.SetInt("level_num",GlobalScripts.CurrLevelIndex);
		}
		GlobalScripts.NextValu=1;
		Application.LoadLevel (0);
	}

	public void Replay_Button() {
		GlobalScripts.Levelsuccesflag = false;
		Application.LoadLevel(1);
		GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = true;
	}

	public void Menu_Button() {
		if (GlobalScripts.soundBool == true) 
		{
			AudioListener.volume = 1;
		}
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	public void back_Button() {
		if (GlobalScripts.soundBool == true) 
		{
			AudioListener.volume = 1;
		}
		Time.timeScale = 1;
		// Sets BackValueMissionStatement in the shared statics before returning to scene 0.
		GlobalScripts.BackValueMissionStatement = 1;
		Application.LoadLevel(0);
	}

	public void Showdead() {
	}

	public void StopFunc()
	{
		// Shows the pause panel at once and sets Mode to 2; Update's pause branch then runs on the
		// next frame, if no panel set-up is already showing, and freezes time.
		Pause_Panel.gameObject.SetActive (true);
		Every_Panel.gameObject.SetActive (false);
		GlobalScripts.Mode = 2;
		MelrovikAds.getInterestitial("Pause");
	}

    public void SoundFunc(int Index)
    {    
       	
        
    }

    public void StopSoundFunc(int Index)
    {
      
    
        
    }

    /// <summary>
    /// Acts only when visibility changes; hiding keeps the last position in aktRingPos.
    /// </summary>
    public void ShowRingDir(Transform pos, bool show) {

        if (showRingDirection != show) {
            if (show) {
                aktRingPos = pos;
            }
            showRingDirection = show;
        }
    }

    public void RingPassed() {
        // Not clamped, so it goes below zero if called more times than there were rings.
        ringsRemaining--;
    }

    // Sets up the level timer limits, etc.

    public void StartLevel() {

        // Resets the shared per-level counters: 3 missiles; zero headshots, hits, diamonds and
        // tokens; and, for each of the twelve dinosaur slots, 0 hits and 3 lives.
        Gun.number_of_missiles = 3;
        Hit_Body.headshot_count = 0;
        Hit_Body.count = 0;
        Hit_Body.diamond = 0;
        Hit_Body.token1 = 0;
        Hit_Body.token2 = 0;
        Hit_Body.token3 = 0;
        Hit_Body.token4 = 0;
        Hit_Body.token5 = 0;
        Hit_Body.token6 = 0;
        Hit_Body.token7 = 0;
        Hit_Body.token8 = 0;
        Hit_Body.token9 = 0;
        Hit_Body.token10 = 0;
        Hit_Body.token11 = 0;
        Hit_Body.token12 = 0;

        Hit_Body.dino1 = 0;
        Hit_Body.dino2 = 0;
        Hit_Body.dino3 = 0;
        Hit_Body.dino4 =0;
        Hit_Body.dino5 = 0;
        Hit_Body.dino6 = 0;
        Hit_Body.dino7 = 0;
        Hit_Body.dino8 = 0;
        Hit_Body.dino9 = 0;
        Hit_Body.dino10 = 0;
        Hit_Body.dino11 = 0;
        Hit_Body.dino12 = 0;

        Hit_Body.totalLife1 = 3;
        Hit_Body.totalLife2 = 3;
        Hit_Body.totalLife3 = 3;
        Hit_Body.totalLife4 = 3;
        Hit_Body.totalLife5 = 3;
        Hit_Body.totalLife6 = 3;
        Hit_Body.totalLife7 = 3;
        Hit_Body.totalLife8 = 3;
        Hit_Body.totalLife9 = 3;
        Hit_Body.totalLife10 = 3;
        Hit_Body.totalLife11 = 3;
        Hit_Body.totalLife12 = 3;
        // Time is frozen here, and only Start's later reset to 1 restarts it, so any other caller
        // of StartLevel leaves the game paused.
        Time.timeScale = 0f;
        GlobalScripts.Mode = 0;
		GlobalScripts.LevelTargetCount = 0;
		GlobalScripts.initEnemyCount = 0;
		GlobalScripts.DimndCount=0;
		// GameReady keeps Update off both the logo countdown and the level timer until
		// waitsometime switches the state to GameWelcome.
		GlobalScripts.gameState = GlobalScripts.GameState.GameReady;

        if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4)
        {
            if (GlobalScripts.CurrLevelIndex == 3)
            {
                headshot_count.text = "[0/5]";
            }
            if (GlobalScripts.CurrLevelIndex == 4)
            {
                headshot_count.text = "[0/7]";
            }
        }
		Every_Panel.gameObject.SetActive(false);
		sprite_logo.gameObject.SetActive(true);

		StartCoroutine("waitsometime");
		levelLabel.text = "Level" + (GlobalScripts.CurrLevelIndex+1);

		// Needs an entry in levels for the index; it is activated before counting so that its
		// Enemy-tagged objects are found.
		levels[GlobalScripts.CurrLevelIndex].SetActive(true);
		
		if(GlobalScripts.LevelTargetCount == 0){
			// FindGameObjectsWithTag returns only active objects; the count becomes both the
			// remaining total and the initial total that Update shows.
			GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
		}
		GlobalScripts.initEnemyCount = GlobalScripts.LevelTargetCount;
		
		Debug.Log("Initial enemy count: " + GlobalScripts.initEnemyCount);
        // Show Ads
        
       MelrovikAds.getInterestitial("GamePlay1");

		 
	}
	/// <summary>
	/// Brief for the pause panel; any index above 13, or a negative one, falls through to the last
	/// text.
	/// </summary>
	string GetBerif() {
		if (GlobalScripts.CurrLevelIndex == 0) {
			return "Your mission is to shoot 5 zebras";
		}
		else if (GlobalScripts.CurrLevelIndex == 1) {
			return "Your mission is to shoot 4 bears";
		}
		
		else if (GlobalScripts.CurrLevelIndex == 2) {
			return "Your mission is to shoot 3 lions";
		}	
		else if (GlobalScripts.CurrLevelIndex == 3) {
			return "Your mission is to shoot 2 cheetahs";
		}		
		else if (GlobalScripts.CurrLevelIndex == 4) {
			return "Your mission is to shoot 7 zebras";
		}		
		else if (GlobalScripts.CurrLevelIndex == 5) {
			return "Your mission is to shoot 6 bears.";
		}
		else if (GlobalScripts.CurrLevelIndex == 6) {
			return "Your mission is to shoot 5 lions.";
		}
		else if (GlobalScripts.CurrLevelIndex == 7) {
			return "Your mission is to shoot 6 cheetahs.";
		}
		
		else if (GlobalScripts.CurrLevelIndex == 8) {
			return "Your mission is to shoot 9 zebras.";
		}		
		else if (GlobalScripts.CurrLevelIndex == 9) {
			return "Your mission is to shoot 8 bears.";
		}		
		else if (GlobalScripts.CurrLevelIndex == 10) {
			return "Your mission is to shoot 7 lions.";
		}		
		else if (GlobalScripts.CurrLevelIndex == 11) {
			return "Your mission is to shoot 6 cheetahs.";
		}
		
		else if (GlobalScripts.CurrLevelIndex == 12) {
			return "Your mission is to shoot 11 zebras.";
		}		
		else if (GlobalScripts.CurrLevelIndex == 13) {
			return "Your mission is to shoot 9 bears.";
		}
		 else
		{
			return "Your mission is to shoot 9 lions.";
		}
	
	}

	
	
	void KeyboardInput() {
		if (Input.GetKey(KeyCode.Alpha1)) {
			GlobalScripts.CurrLevelIndex = 0;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha2)) {
			GlobalScripts.CurrLevelIndex = 1;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha3)) {
			GlobalScripts.CurrLevelIndex = 2;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha4)) {
			GlobalScripts.CurrLevelIndex = 3;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha5)) {
			GlobalScripts.CurrLevelIndex = 4;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha6)) {
			GlobalScripts.CurrLevelIndex = 5;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha7)) {
			GlobalScripts.CurrLevelIndex = 6;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha8)) {
			GlobalScripts.CurrLevelIndex = 7;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha9)) {
			GlobalScripts.CurrLevelIndex = 8;
			Application.LoadLevel("Loading");
		}
	}
	
	// Marks the level as failed.
	public void GameOver()
	{
		GlobalScripts.Mode = 1;	
	}
	
	
	// Starts play once the logo screen is over.
	public void GamePlay()
	{
		Screen.lockCursor = false;
		gun.gameObject.SetActive(true);
		GlobalScripts.gameState = GlobalScripts.GameState.GamePlaying;
		sprite_logo.gameObject.SetActive(false);
		val = true;
		Every_Panel.gameObject.SetActive(true);
		cMainCamera.SetActive(true);
       
        levelLabel.text = "Level" + (GlobalScripts.CurrLevelIndex+1).ToString();
		levels[GlobalScripts.CurrLevelIndex].SetActive(true);
		
		// Counts again only if StartLevel found no active Enemy objects, retrying once the logo
		// time has passed.
		if(GlobalScripts.LevelTargetCount == 0){
			GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
		}
		GlobalScripts.initEnemyCount = GlobalScripts.LevelTargetCount;
		Debug.Log("Initial enemy count: " + GlobalScripts.initEnemyCount);
	
	}
    /// <summary>
    /// Toggles zoom on the player's GunHanddle; isZoom tracks only the state set through this
    /// method.
    /// </summary>
    public void ZOOM()
    {
        Debug.Log("In zoom");
        if (!isZoom)
        {
            GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(true);
            Debug.Log("Zooming in");
            isZoom = true;
        }
        else if (isZoom)
        {
            GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(false);
            Debug.Log("Zooming out");
            isZoom=false;
        }
    }

    /// <summary>
    /// Failure passes null and success passes the received text to the ad initialiser, so
    /// initialisation runs either way.
    /// </summary>
    public override void NetworkCallFailure(string errorMsg)
    {
        MelrovikAds.init(null);

    }
    public override void NetworkCallSuccess(string data)
    {
        MelrovikAds.init(data);
    }
}
