/*
 * Runs one level of a timed chase. Start picks the thief count and hint text from the loaded scene
 * index. Update drains the static player health at a per-level rate and mirrors it on the blood
 * bar. It then decides failure (health below zero) or success (count at or below zero with health
 * left). Both outcomes pass through the Dianimationplayonce latch, then a delayed coroutine
 * freezes time and swaps Panels. Camera modes switch by toggling CAMRotateArroundLion against
 * CamFollowLion, and the button methods pause, resume and load scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour {

	public GameObject LionMainCamera;

	public GameObject LeftJoyStick;

	/// <summary>
	/// Holds 1 while the level is undecided. Death, CamerarotateFunction or
	/// CamerarotateBiteFunction sets it to 2, after which neither the death clip nor any success
	/// branch can start.
	/// </summary>
	int Dianimationplayonce;

	public GameObject Dino;

	public AnimationClip die;

	/// <summary>
	/// Static, so it is shared by every instance and outlives one object; Start resets it to 10,
	/// which the blood bar treats as full.
	/// </summary>
	public static float palyerhealth;

	public Image playerBloodbar;

	public bool LevelFailed;

	public bool LevelComplete;

	public Text EnemyesLabel;

	/// <summary>
	/// Thieves still to catch. Start overwrites it for scenes 1 to 12, and EnemyDeadDecrement
	/// counts it down toward the success check.
	/// </summary>
	public int TotalEnmyes;

	/// <summary>
	/// Only the level 1 drain reads it, so after a level 1 success health stops falling; other
	/// levels keep draining during the success delay.
	/// </summary>
	bool HealthBarStop;

	public bool ShowHintPanel;

	public Text HintLabel;

	/// <summary>
	/// Indexed 0 to 3 throughout, so it needs at least four entries.
	/// </summary>
	public GameObject[] Panels;

	public GameObject HintPanel;

	
	void Start () {

		// The scene index selects the target count. Any index outside 1 to 12, such as 0 which
		// MainmenuButton loads, keeps the Inspector value of TotalEnmyes and leaves HintLabel
		// unchanged.
		if (Application.loadedLevel ==1) {
			TotalEnmyes = 1;
			HintLabel.text ="Caught 1 Thief For Complete the Current Level";
		}
		if (Application.loadedLevel ==2) {
			HintLabel.text ="Caught 2 Thief For Complete the Current Level";
			TotalEnmyes = 2;
		}
		if (Application.loadedLevel ==3) {
			HintLabel.text ="Caught 3 Thief For Complete the Current Level";
			TotalEnmyes = 3;
		}
		if (Application.loadedLevel ==4) {
			HintLabel.text ="Caught 4 Thief For Complete the Current Level";
			TotalEnmyes = 4;
		}
		if (Application.loadedLevel ==5) {
			HintLabel.text ="Caught 5 Thief For Complete the Current Level";
			TotalEnmyes = 5;
		}
		if (Application.loadedLevel ==6) {
			HintLabel.text ="Caught 6 Thief For Complete the Current Level";
			TotalEnmyes = 6;
		}
		// From scene 7 the counts restart at 2, so the target is not the scene index: scene 11
		// needs 8 and scene 12 needs 10.
		if (Application.loadedLevel ==7) {
			HintLabel.text ="Caught 2 Thief For Complete the Current Level";
			TotalEnmyes = 2;
		}
		if (Application.loadedLevel ==8) {
			HintLabel.text ="Caught 3 Thief For Complete the Current Level";
			TotalEnmyes = 3;
		}
		if (Application.loadedLevel ==9) {
			HintLabel.text ="Caught 4 Thief For Complete the Current Level";
			TotalEnmyes = 4;
		}
		if (Application.loadedLevel ==10) {
			HintLabel.text ="Caught 5 Thief For Complete the Current Level";
			TotalEnmyes = 5;
		}
		if (Application.loadedLevel ==11) {
			HintLabel.text ="Caught 8 Thief For Complete the Current Level";
			TotalEnmyes = 8;
		}
		if (Application.loadedLevel ==12) {
			HintLabel.text ="Caught 10 Thief For Complete the Current Level";
			TotalEnmyes = 10;
		}


		EnemyesLabel.text = TotalEnmyes +"";

		palyerhealth = 10;

		LevelFailed = false;
		LevelComplete = false;

		// Pause, failure and success leave timeScale at 0, and NextButton and MainmenuButton load
		// without resetting it, so normal time is restored here.
		Time.timeScale = 1;

		Dianimationplayonce = 1;

		HealthBarStop = false;

		// The level starts in follow mode: only the orbit component is switched off, and
		// CamFollowLion keeps its scene setting.
		LionMainCamera.GetComponent<CAMRotateArroundLion> ().enabled = false;

		ShowHintPanel = true;

		Panels [0].SetActive (true);
		Panels [1].SetActive (false);
		Panels [2].SetActive (false);
		Panels [3].SetActive (false);

		// Set here but never read.
		ab = 1;
	}

	int ab;
	void Update () {

		// The drain per second differs by level. At 0.3 on level 1, full health of 10 runs out
		// after about 33 seconds; at 0.01 on level 6 it takes 1000 seconds. Levels 11 and 12 have
		// no branch here, so this method never lowers health there.
		if (Application.loadedLevel == 1 && HealthBarStop ==false) {
			palyerhealth= palyerhealth - Time.deltaTime*0.3f;
			}
		if (Application.loadedLevel == 2 ) {
			palyerhealth= palyerhealth - Time.deltaTime*0.07f;
			
		}
		if (Application.loadedLevel == 3) {
			palyerhealth= palyerhealth - Time.deltaTime*0.06f;
			
		}
		if (Application.loadedLevel == 4) {
			palyerhealth= palyerhealth - Time.deltaTime*0.04f;
			
		}
		if (Application.loadedLevel == 5) {
			palyerhealth= palyerhealth - Time.deltaTime*0.02f;
			
		}
		if (Application.loadedLevel == 6) {
			palyerhealth= palyerhealth - Time.deltaTime*0.01f;
			
		}
		if (Application.loadedLevel == 7) {
			palyerhealth= palyerhealth - Time.deltaTime*0.1f;
			
		}
		if (Application.loadedLevel == 8 ) {
			palyerhealth= palyerhealth - Time.deltaTime*0.09f;
			
		}
		if (Application.loadedLevel == 9 ) {
			palyerhealth= palyerhealth - Time.deltaTime*0.07f;
			
		}
		if (Application.loadedLevel == 10 ) {
			palyerhealth= palyerhealth - Time.deltaTime*0.05f;
			
		}

	
		// Maps health 0 to 10 onto a 0 to 1 fill, so health 7.5 gives 0.75.
		playerBloodbar.fillAmount = palyerhealth/10;

		// This runs on every frame while health stays below zero.
		if (palyerhealth <0 ) {
		
			// Dianimationplayonce is the latch that stops the death clip and the fail coroutine from
			// restarting on every frame; after a success it is already 2, so the fail panel stays away.
			if (Dianimationplayonce ==1) {
				
				StartCoroutine(waitForLevelFailed());

				Dino.GetComponent<Animation>().Play(die.name);
				
				Dianimationplayonce=2;
			}
			
			// These run on every frame after death, so they override anything that switches the
			// joystick or follow camera back on while health is below zero.
			LeftJoyStick.SetActive(false);

			LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
			LionMainCamera.GetComponent<CamFollowLion>().enabled =false;
			
			LevelFailed = true;
		}


		// A success branch sets LevelComplete one frame earlier. The call here latches
		// Dianimationplayonce and starts the 3-second camera coroutine, which later clears
		// LevelComplete so these calls stop.
		if (LevelComplete ==true) {
			CamerarotateBiteFunction();
		}
		   // Each level branch writes its own PlayerPrefs key and only raises the stored value, so
		   // replaying a finished level never lowers it. Success needs health still above zero, so
		   // the fail check above wins whenever both hold at once. A branch runs once: the next
		   // frame's CamerarotateBiteFunction sets Dianimationplayonce to 2.
		   if (Application.loadedLevel ==1 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 

			// The camera coroutine starts on the next frame and ends at about 3 seconds, switching
			// back to follow mode. At 5 seconds this coroutine then freezes time, shows the
			// success panel and turns the orbit camera back on.
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			HealthBarStop=true;
			// Appends a literal 0 to the count, so a count of 0 shows as "00".
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPOne") < 1) {

				PlayerPrefs.SetInt ("PPOne" , 1);

		}
	    }

		if (Application.loadedLevel ==2 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPTwo") < 2) {
				
				PlayerPrefs.SetInt("PPTwo" , 2);
				
			}
		}

		if (Application.loadedLevel ==3 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPThree") < 3) {
				
				PlayerPrefs.SetInt ("PPThree" , 3);
				
			}
		}

		if (Application.loadedLevel ==4 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPFour") < 4) {
				
				PlayerPrefs.SetInt ("PPFour" , 4);
				
			}
		}

		if (Application.loadedLevel ==5 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPFive") < 5) {
				
				PlayerPrefs.SetInt ("PPFive" , 5);
				
			}
		}

		if (Application.loadedLevel ==6 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPSix") < 6) {
				
				PlayerPrefs.SetInt ("PPSix" , 6);
				
			}
		}

		if (Application.loadedLevel ==7 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPSeven") < 7) {
				
				PlayerPrefs.SetInt ("PPSeven" , 7);
				
			}
		}

		if (Application.loadedLevel ==8 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPEight") < 8) {
				
				PlayerPrefs.SetInt ("PPEight" , 8);
				
			}
		}

		if (Application.loadedLevel ==9 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPNine") < 9) {
				
				PlayerPrefs.SetInt ("PPNine" , 9);
				
			}
		}

		if (Application.loadedLevel ==10 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			// Level 10 uses the 3-second variant. It starts one frame before the camera coroutine,
			// so it sets timeScale to 0 first. The scaled wait in waitForcameraRotateEnd then
			// never ends, and the orbit camera stays on.
			StartCoroutine(waitForLevelSuccessfull12());
			LevelComplete = true;
			
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPTen") < 10) {
				
				PlayerPrefs.SetInt ("PPTen" , 10);
				
			}
		}

		if (Application.loadedLevel ==11 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPEleven") < 11) {
				
				PlayerPrefs.SetInt ("PPEleven" , 11);
				
			}
		}

		if (Application.loadedLevel ==12 && TotalEnmyes <=0 && palyerhealth >0 && Dianimationplayonce ==1) { 
			
			StartCoroutine(waitForLevelSuccessfull());
			LevelComplete = true;
			EnemyesLabel.text = TotalEnmyes +"0";
			
			if (PlayerPrefs.GetInt ("PPTwelve") < 12) {
				
				PlayerPrefs.SetInt ("PPTwelve" , 12);
				
			}
		}


		// Hint Disable 

		if (ShowHintPanel ==true) {

			// While the flag holds, a new 4-second coroutine starts each frame. The first to
			// finish hides the panel and clears the flag, and the rest finish over the following
			// frames, each hiding it again.
			HintPanel.SetActive (true);
			
			StartCoroutine(waitforHintPanelShow());

		}
	
	}

	/// <summary>
	/// Switches to the orbit camera, turns off both joystick axes and deactivates the joystick,
	/// then starts waitForcameraRotateEnd on every call. It only latches Dianimationplayonce, so
	/// calling it before the level is decided blocks the death clip, the fail coroutine and every
	/// success branch.
	/// </summary>
	public void CamerarotateFunction(){

		LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
		LionMainCamera.GetComponent<CamFollowLion>().enabled =false;

		LeftJoyStick.GetComponent<ETCJoystick>().axisY.enable = false;
		LeftJoyStick.GetComponent<ETCJoystick>().axisX.enable = false;

		if (Dianimationplayonce ==1) {
			
		
			Dianimationplayonce=2;
		}
		
		LeftJoyStick.SetActive(false);
		StartCoroutine(waitForcameraRotateEnd());

	}

	/// <summary>
	/// Runs on each frame while LevelComplete holds. The latch lets only the first call start
	/// waitForcameraRotateEnd, while the camera and joystick switches repeat every time.
	/// </summary>
	public void CamerarotateBiteFunction(){
		
		LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
		LionMainCamera.GetComponent<CamFollowLion>().enabled =false;
		
		LeftJoyStick.GetComponent<ETCJoystick>().axisY.enable = false;
		LeftJoyStick.GetComponent<ETCJoystick>().axisX.enable = false;
		
		if (Dianimationplayonce ==1) {
			
			StartCoroutine(waitForcameraRotateEnd());
			Dianimationplayonce=2;
		}
		
		LeftJoyStick.SetActive(false);
	}

	/// <summary>
	/// Uses scaled time, so it never completes once timeScale is 0. It restores follow mode and
	/// clears both outcome flags, but leaves the joystick inactive.
	/// </summary>
	IEnumerator waitForcameraRotateEnd() {
		
		yield return new WaitForSeconds(3);
		
		LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = false;
		LionMainCamera.GetComponent<CamFollowLion>().enabled =true;
		
		LevelFailed = false;
		LevelComplete = false;
	}
	/// <summary>
	/// The 3-second wait runs while the die clip plays. Setting timeScale to 0 then also stops
	/// every pending scaled wait, including the hint coroutine.
	/// </summary>
	IEnumerator waitForLevelFailed() {
		
		yield return new WaitForSeconds(3);
		
		Time.timeScale = 0;
		
		Panels [0].SetActive (false); //Game play
		Panels [1].SetActive (false); //Game Pause
		Panels [2].SetActive (true);  // Game Level Failed
		Panels [3].SetActive (false);  // Game Level Sucess full
		
	}

	IEnumerator waitForLevelSuccessfull() {
		
		yield return new WaitForSeconds(5);
		
		Time.timeScale = 0;
		
		Panels [0].SetActive (false);
		Panels [1].SetActive (false);
		Panels [2].SetActive (false);
		Panels [3].SetActive (true);
		
		LeftJoyStick.SetActive(false);
		LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
		LionMainCamera.GetComponent<CamFollowLion>().enabled =false;
		
	}

	/// <summary>
	/// Works like waitForLevelSuccessfull, but after 3 seconds and without deactivating
	/// LeftJoyStick.
	/// </summary>
	IEnumerator waitForLevelSuccessfull12() {
		
		yield return new WaitForSeconds(3);
		
		Time.timeScale = 0;
		
		Panels [0].SetActive (false);
		Panels [1].SetActive (false);
		Panels [2].SetActive (false);
		Panels [3].SetActive (true);
		
		LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
		LionMainCamera.GetComponent<CamFollowLion>().enabled =false;
		
	}

	/// <summary>
	/// Each call lowers the count by one with no floor. Success needs the count at 0 or below, so a
	/// call past zero still meets it.
	/// </summary>
	public void EnemyDeadDecrement(){

		TotalEnmyes --;
	
		EnemyesLabel.text = TotalEnmyes+"";

	}


	/// <summary>
	/// Freezing time also halts every pending WaitForSeconds coroutine until ResumeButton sets
	/// timeScale back to 1.
	/// </summary>
	public void PauseButton () {

		Time.timeScale = 0;

		LeftJoyStick.SetActive(false);
		// Panel 0 is hide and panle 1 is Show
		Panels [0].SetActive (false);
		Panels [1].SetActive (true);
		Panels [2].SetActive (false);
		Panels [3].SetActive (false);
	}

	/// <summary>
	/// Always returns to the gameplay panel and reactivates the joystick, even if a failed or
	/// success panel is showing.
	/// </summary>
	public void ResumeButton () {
		
		Time.timeScale = 1;
		
		LeftJoyStick.SetActive(true);
		Panels [0].SetActive (true);
		Panels [1].SetActive (false);
		Panels [2].SetActive (false);
		Panels [3].SetActive (false);
	}

	IEnumerator waitforHintPanelShow() {
		
		yield return new WaitForSeconds(4);
		
		HintPanel.SetActive(false);
		
		ShowHintPanel = false;

		}

	public void  MainmenuButton () {

		Application.LoadLevel(0);
	}

	/// <summary>
	/// Resets timeScale before reloading the current scene; Start then resets health, the latch and
	/// the panels.
	/// </summary>
	public void  RestartButton () {
		
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Loads the next scene index without touching timeScale; Start in that scene sets it back to
	/// 1.
	/// </summary>
	public void  NextButton () {
		
		Application.LoadLevel(Application.loadedLevel +1);
	}

	public void  RateButton () {
		
		Application.OpenURL("");
	}







}
