/*
 * Runs one level of a shooting game. Start sets up the UI and freezes time. Each frame, Update
 * reads the current level from PlayerPrefs, refreshes the level and kill labels, and recounts
 * objects tagged "Enemy" and "Goats". Those counts feed two checks that Update schedules with
 * Invoke: clearing every enemy writes the next level's unlock key and later shows a completion
 * panel, while reaching the goat limit sets gameover and later shows the game-over panel. Pause
 * and the end panels freeze play by setting Time.timeScale to 0, disabling the camera script and
 * pausing audio, with "guishow" set to 2 (hidden) or 1 (shown).
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public GameObject Pausepnl;
	public GameObject lvelcmpltepnl;
	public GameObject gameoverpnl;
	public GameObject GameStartingBtn;

	public GameObject gunInfoImage;

	public GameObject lvelcompletedpnl;
	
	public AS_ActionCamera camScript;
	
	public float GameTime = 0;
	 public GameObject[] enemies;
	
    public Text LevelNumber;
    
	public Text helptext;
	public Text gunInfo;
	public Text killLabel;
	
	
	public bool gameover = false;
	public bool paused = false;
	
	
	private float time = 0;
    public GameObject gameplay;
	public GameObject begain;
	public GameObject player;
	public GameObject camera;
	public GameObject LevelMangerObj;
	public GameObject AnimalAtackRedImage;

	public GameObject PauseBtn;
	public GameObject RadarMap;

	 private int levelNumber;
	/// <summary>
	/// Static, so it survives the scene reloads done by nextbtn, which increments it. Start
	/// compares it with the level to show a gun-unlock notice at levels 3, 6 and 9; for example,
	/// two nextbtn presses from level 1 reach level 3 with this at 3.
	/// </summary>
	static int gunInfoShow = 1;
	int gameOverGoats;
	int counter = 1;
	public GameObject[] Goat;






	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("ShakeCamera","NotShakeCamera");
		AnimalAtackRedImage.SetActive(false);
		PauseBtn.SetActive(true);
		RadarMap.SetActive(true);
		PlayerPrefs.SetInt("guishow", 1);
		// Play starts frozen. Update still runs, but the Invoke calls it schedules use scaled
		// time, so they wait until resume sets the scale back to 1.
		Time.timeScale = 0;
		// The inspector value is replaced by a lookup of the object named "AS_ActionCamera"; the
		// game cannot continue past this line if that object is missing.
		camScript = GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>(); // get reference to the action camera script
		camScript.enabled = false;
		
		gameover = false;
		paused = false;
		 
		// The kill counter is static, so it would otherwise carry the previous scene's kills into
		// this one.
		DamageManager.kills = 0;		
		
		StartingGame () ;


        AudioListener.pause =false;
		// The announced zombie count is twice the level number, matching the kill target shown in
		// Update.
		if (PlayerPrefs.GetInt ("level") == 1) {
			helptext.text = "Save Humans, '2' Zombies are coming to attack them";
		}
		if (PlayerPrefs.GetInt ("level") == 2) {
			helptext.text = "Save Humans, '4' Zombies are coming to attack them";
		}
		if (PlayerPrefs.GetInt ("level") == 3) {
			helptext.text = "Save Humans, '6' Zombies are coming to attack them";

			if(gunInfoShow == 3)
			{
				gunInfoImage.SetActive(true);
				gunInfo.text = "M16 Gun is Unlocked";
			}
		}
		if (PlayerPrefs.GetInt ("level") == 4) {
			helptext.text = "Save Humans, '8' Zombies are coming to attack them";
		}
		if (PlayerPrefs.GetInt ("level") == 5) {
			helptext.text = "Save Humans, '10' Zombies are coming to attack them";
		}

		if (PlayerPrefs.GetInt ("level") == 6) {
			helptext.text = "Save Humans, '12' Zombies are coming to attack them";

			if(gunInfoShow == 6)
			{
				gunInfoImage.SetActive(true);
				gunInfo.text = "HK-MP5 Gun is Unlocked";
			}
		}
		if (PlayerPrefs.GetInt ("level") == 7) {
			helptext.text = "Save Humans, '14' Zombies are coming to attack them";
		}
		if (PlayerPrefs.GetInt ("level") == 8) {
			helptext.text = "Save Humans, '16' Zombies are coming to attack them";
		}
		if (PlayerPrefs.GetInt ("level") == 9) {
			helptext.text = "Save Humans, '18' Zombies are coming to attack them";

			if(gunInfoShow == 9)
			{
				gunInfoImage.SetActive(true);
				gunInfo.text = "MKH-11 Gun is Unlocked";
			}
		}
		if (PlayerPrefs.GetInt ("level") == 10) {
			helptext.text = "Save Humans, '20' Zombies are coming to attack them";
		}



	}//start
	/// <summary>
	/// Starings the game.
	/// </summary>
	void StartingGame()
	{
		Pausepnl.SetActive(false);

		lvelcmpltepnl.SetActive(false);
		gameoverpnl.SetActive (false);
	
	
	}
	

    void Update(){
		


		levelNumber = PlayerPrefs.GetInt ("level");
        LevelNumber.text = "Level:" + levelNumber.ToString();
		
        // Both arrays are rebuilt every frame, and the invoked checks read whichever arrays Update
        // filled most recently.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");
		Goat = GameObject.FindGameObjectsWithTag ("Goats");
		
		// The kill target is twice the level, and gameOverGoats is the goat count that ends the game.
		if (PlayerPrefs.GetInt ("level") == 1) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 2;
		}
		if (PlayerPrefs.GetInt ("level") == 2) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 4;
		}
		if (PlayerPrefs.GetInt ("level") == 3) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 6;
		}
		if (PlayerPrefs.GetInt ("level") == 4) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 8;
		}
		if (PlayerPrefs.GetInt ("level") == 5) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 10;
		}
		
		if (PlayerPrefs.GetInt ("level") == 6) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 12;
		}
		if (PlayerPrefs.GetInt ("level") == 7) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 14;
		}
		if (PlayerPrefs.GetInt ("level") == 8) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 16;
		}
		
		if (PlayerPrefs.GetInt ("level") == 9) {
			gameOverGoats=3;
			killLabel.text = "Kills : " + DamageManager.kills +" /"+ 18;
		}
		
		if (PlayerPrefs.GetInt ("level") == 10) {
			gameOverGoats=11;
			killLabel.text = "Kills : " + DamageManager.kills +"/"+ 20;
		}
		
		// These calls are scheduled again on every frame, so each check runs repeatedly about 0.05
		// seconds of game time after each Update.
		Invoke("checklevelunlock",0.05f);
		Invoke("ChecGameover",0.05f);
	}//Update




    /// <summary>
    /// If the level is outside 1 to 10, gameOverGoats keeps its default of 0, so the game ends only
    /// when no goats exist.
    /// </summary>
    void ChecGameover(){
		// The game is lost as soon as the number of objects tagged "Goats" equals gameOverGoats.
		if(gameOverGoats == Goat.Length)
		{
			gameovercal();
		}
		if(PlayerPrefs.GetInt ("level") == 10)
		{
			if(gameOverGoats == Goat.Length){
				gameovercal();
			}
		}
	}	

	/// <summary>
	/// Runs only while no enemies are tagged and the game is not lost. For example, clearing level
	/// 4 writes "levelunlock5". Level 10 writes no key.
	/// </summary>
	void checklevelunlock(){
		if(enemies.Length==0 && !gameover) 
		{
			PlayerPrefs.SetInt("guishow", 2);
			
			if(PlayerPrefs.GetInt("level")==1)
			{
				PlayerPrefs.SetInt("levelunlock2", 1);
			}
			else if(PlayerPrefs.GetInt("level")==2)
			{
				PlayerPrefs.SetInt("levelunlock3", 3);
			}
			else if(PlayerPrefs.GetInt("level")==3)
			{
				PlayerPrefs.SetInt("levelunlock4", 1);
			}
			else if(PlayerPrefs.GetInt("level")==4)
			{
				PlayerPrefs.SetInt("levelunlock5", 1);
			}
			else if(PlayerPrefs.GetInt("level")==5)
			{
				PlayerPrefs.SetInt("levelunlock6", 1);
			}
			else if(PlayerPrefs.GetInt("level")==6)
			{
				PlayerPrefs.SetInt("levelunlock7", 1);
			}
			else if(PlayerPrefs.GetInt("level")==7)
			{
				PlayerPrefs.SetInt("levelunlock8", 1);
			}
			else if(PlayerPrefs.GetInt("level")==8)
			{
				PlayerPrefs.SetInt("levelunlock9", 1);
			}
			else if(PlayerPrefs.GetInt("level")==9)
			{
				PlayerPrefs.SetInt("levelunlock10", 1);
			}
		
				
			// The completion panel appears after 1.05 seconds of game time.
			Invoke("gamefinshdone",1.05f);
		}
	}





    /// <summary>
    /// Freezes the game in the same way as the end panels, but it shows the pause panel, which
    /// resume hides again.
    /// </summary>
    public void pause() { 

		RadarMap.SetActive(false);
		PauseBtn.SetActive(false);
		PlayerPrefs.SetInt("guishow", 2);
		
        Time.timeScale = 0;
        camScript.enabled = false; 
		Pausepnl.SetActive(true);

        AudioListener.pause = true;

    }

    /// <summary>
    /// Uses DontRequireReceiver, so nothing fails if LevelMangerObj has no StratFirst method. Time
    /// scale is left unchanged here.
    /// </summary>
    public void FirstStratingGame()
	{

		LevelMangerObj.SendMessage("StratFirst", SendMessageOptions.DontRequireReceiver);
		GameStartingBtn.SetActive (false);
		 camScript.enabled = true; // enable the camscript for canera movement
		 
	}
    public void resume() {

		RadarMap.SetActive(true);
		PauseBtn.SetActive(true);
	   PlayerPrefs.SetInt("guishow", 1);
		
        Time.timeScale = 1;
        camScript.enabled = true; // enable the camscript for canera movement

        Pausepnl.SetActive(false);
        AudioListener.pause = false;
    }

	void gameovercal(){
		// Setting gameover at once stops checklevelunlock from reporting a win during the
		// one-second delay before the panel.
		gameover = true;

		// Invoke uses scaled time, so the panel appears only if time is running.
		Invoke ("GameOverPanelCall",1f);
	}

	void GameOverPanelCall()
	{
		PlayerPrefs.SetInt("guishow", 2);
		
		RadarMap.SetActive(false);
		PauseBtn.SetActive(false);
		
		camScript.enabled = false; // disable the camscript for camera movement
		gameoverpnl.SetActive (true);
		
	
	
		AudioListener.pause = true;
		Time.timeScale = 0;

		PlayerPrefs.GetInt("guishow", 2);
	 
	}
	void Rediamgefalse()
	{
	 
	AnimalAtackRedImage.SetActive(false);	
	 
	}
	
	
	/// <summary>
	/// Both branches freeze the game in the same way; level 10 shows lvelcompletedpnl and every
	/// other level shows lvelcmpltepnl.
	/// </summary>
	void gamefinshdone(){

		

		if(PlayerPrefs.GetInt("level") != 10)
		{
		
		RadarMap.SetActive(false);
		PauseBtn.SetActive(false);
		
        camScript.enabled = false; // disable the camscript for camera movement
		AudioListener.pause = true;
			PlayerPrefs.SetInt("guishow", 2);
			lvelcmpltepnl.SetActive(true);
			Time.timeScale = 0;
			
			
		}
		else {
			
			RadarMap.SetActive(false);
			PauseBtn.SetActive(false);
			
			
			camScript.enabled = false; // disable the camscript for camera movement
			AudioListener.pause = true;
			
			PlayerPrefs.SetInt("guishow", 2);
			lvelcompletedpnl.SetActive(true);
			Time.timeScale = 0;
			
		}
	}
	

    public void Reply()
    {
        // The reload takes effect after this frame, so the lines below still run. The reloaded
        // scene's Start then sets the time scale back to 0.
        Application.LoadLevel(Application.loadedLevel);
		Pausepnl.SetActive(false);
	
		lvelcmpltepnl.SetActive(false);
		gameoverpnl.SetActive(false);


		camScript.enabled = true; // enable the camscript for camera movement
		Time.timeScale = 1;
    }
    public void mainmenu()
    {
		
        Application.LoadLevel("MainMenu");
    }
    public void nextbtn()
    {
 
		
		// Advances the stored level before the reload, so the reloaded scene's Start and Update
		// read the new level; gunInfoShow is incremented with it to keep the two in step.
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
		Application.LoadLevel(Application.loadedLevel );
		Time.timeScale = 1;
		gunInfoShow ++;
		lvelcmpltepnl.SetActive(false);
		gameoverpnl.SetActive(false);

	}
}
