/*
 * Sets up the scene for the saved level and then keeps it running. Start reads "level" from
 * PlayerPrefs and spawns the player, goats and predators (Dania prefabs) at shuffled marker
 * positions. For levels 4–10 it also starts a coroutine that reschedules itself and adds one
 * predator at a time while few "Enemy"-tagged objects remain. Each frame, Update refreshes two
 * static arrays of "Enemy"-tagged objects: the spawn coroutines read Enemys, and
 * AfterTimeAttackLion reads EnemyAttackScript. Depending on a PlayerPrefs string or the number of
 * enemies left, Update starts AfterTimeAttackLion, which moves enemies from the Enemy component to
 * AttackScript. On a first run, Start pauses time until StratFirst is called.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using RAIN.Action;
using RAIN.Core;
using RAIN.Entities;
public class LevelManger : MonoBehaviour {

	/// <summary>
	/// Copied from PlayerPrefs in Start. Start, Update and the Level6/8/9/10 coroutines all branch
	/// on it. Because it is static, one value is shared by every instance and can be read through
	/// the type name.
	/// </summary>
	public static int assignlevel;

	/// <summary>
	/// The prefab that Start clones exactly once, in whichever level branch matches.
	/// </summary>
	public GameObject player;

	/// <summary>
	/// Holds the player clone that Start creates for levels 1–10. The first-run pause in Start
	/// deactivates it, and StratFirst activates it again.
	/// </summary>
	public GameObject GetPlayerClone;

	public GameObject GamePlayPanel;

	/// <summary>
	/// Only element 0 is read, as the player spawn point for levels 1, 4, 5 and 9.
	/// </summary>
	public GameObject[] PlayerEnviromentPostion1;

	/// <summary>
	/// Only element 0 is read, as the player spawn point for levels 2, 6 and 8.
	/// </summary>
	public GameObject[] PlayerEnviromentPostion2;

	/// <summary>
	/// Only element 0 is read, as the player spawn point for levels 3 and 7.
	/// </summary>
	public GameObject[] PlayerEnviromentPostion3;

	/// <summary>
	/// Predator markers for levels 1, 4, 5 and 9. SpawnPositionChange shuffles them in place before
	/// any are indexed. Level 9 reads up to index 17, so this array needs at least 18 entries.
	/// </summary>
	public  Transform[] DainaEnviromentPostion1;

	/// <summary>
	/// Predator markers for levels 2, 6 and 8, shuffled in place in Start. Level 8 reads up to
	/// index 15, so it needs at least 16 entries.
	/// </summary>
	public  Transform[] DainaEnviromentPostion2;

	/// <summary>
	/// Predator markers for levels 3 and 7, shuffled in place in Start. Level 7 reads up to index
	/// 13, so it needs at least 14 entries.
	/// </summary>
	public  Transform[] DainaEnviromentPostion3;

	/// <summary>
	/// Predator markers for level 10, shuffled in Start. Start uses indices 0–3 and Level10 uses
	/// 4–19, so 20 entries are needed.
	/// </summary>
	public  Transform[] LionEnvironmentPosition10;

	/// <summary>
	/// Four goat spawn points, used unshuffled and paired in order with Gaot[0]–Gaot[3].
	/// </summary>
	public Transform[] GoatEnviromentPostion1;

	/// <summary>
	/// Four goat spawn points, paired with Gaot[4]–Gaot[7] for levels 2, 6 and 8.
	/// </summary>
	public Transform[] GoatEnviromentPostion2;

	/// <summary>
	/// Four goat spawn points, paired with Gaot[8]–Gaot[11] for levels 3 and 7.
	/// </summary>
	public Transform[] GoatEnviromentPostion3;

	/// <summary>
	/// Paired by index with HumanLevel10. Level 10 spawns entries 0–20, so both arrays need at
	/// least 21 elements.
	/// </summary>
	public Transform[] HumanPosition10;
	public GameObject[] HumanLevel10;


	/// <summary>
	/// Level 10 spawn point. Unlike the other levels, its rotation is applied to the player as well
	/// as its position.
	/// </summary>
	public Transform PlayerPosition10;

	/// <summary>
	/// Start always spawns Dania[0]. The coroutines spawn Dania[DainaAssigen]; that field is never
	/// assigned here, so it stays at its default of 0 and they also spawn element 0.
	/// </summary>
	public GameObject[] Dania;

	/// <summary>
	/// Replaced with a fresh FindGameObjectsWithTag("Enemy") result every frame in Update. The
	/// spawn coroutines read only its Length. It is null until the first Update, but every
	/// coroutine waits before its first read.
	/// </summary>
	public static GameObject[] Enemys;

	/// <summary>
	/// Twelve goat prefabs, four per environment set: 0–3 for set 1, 4–7 for set 2 and 8–11 for set
	/// 3.
	/// </summary>
	public GameObject[] Gaot;

	/// <summary>
	/// Loop counters for Start's spawn loops, held as fields rather than locals.
	/// </summary>
	int i,a;

	public GameObject[] clonelevel;
	int DainaAssigen;

	/// <summary>
	/// The euler angles of the object named "FPSCamera", refreshed at the end of every Update.
	/// </summary>
	public Vector3 PlayerRotationobj;

	/// <summary>
	/// Counts the predators spawned by the level coroutines, starting from 0 in Start. Each
	/// coroutine spawns only while it is at or below that level's bound, for example 4 in Level4
	/// and 16 in Level10.
	/// </summary>
	int AfterAssigen = 0;



	/// <summary>
	/// Refreshed every frame by Update and once more at the start of each AfterTimeAttackLion,
	/// which indexes into it.
	/// </summary>
	public static GameObject[] EnemyAttackScript;

	int AssigenDaniaAfter = 1;
	/// <summary>
	/// One flag per extra marker index, starting at 4. A flag drops from 1 to 0 when its marker has
	/// been used, so each marker gets at most one extra predator. All the level coroutines share
	/// these flags, but Start launches only one of them per scene.
	/// </summary>
	int ConfirmSpawn1 = 1,ConfirmSpawn2 = 1,ConfirmSpawn3 = 1,ConfirmSpawn4 = 1,ConfirmSpawn5 = 1,ConfirmSpawn6 = 1,ConfirmSpawn7 = 1,ConfirmSpawn8 = 1,ConfirmSpawn9 = 1,ConfirmSpawn10 = 1,ConfirmSpawn11 = 1,ConfirmSpawn12 = 1,ConfirmSpawn13 = 1,ConfirmSpawn14 = 1,ConfirmSpawn15 = 1,ConfirmSpawn16 = 1;
	int PlayerPositonAssigenEnviroment;
	/// <summary>
	/// Active only while the first-run pause is on. StratFirst switches it off when the player is
	/// shown.
	/// </summary>
	public GameObject Camera;

	public Material[] otherskybox;

	int IndexNumber;
	int TotalSpawn;

	GameObject[] CheckInstantiateObject;

	/// <summary>
	/// Runs once when the scene loads. It picks one of three environment sets by level: 1, 4, 5 and
	/// 9 use set 1; 2, 6 and 8 use set 2; 3 and 7 use set 3; and level 10 uses its own markers.
	/// </summary>
	void Start()
	{
		// AfterAssigen restarts at 0 so that the coroutines' spawn bounds count only spawns made
		// in this scene.
		AfterAssigen = 0;

		// The menu's Play stores level 1 when the "level" key is missing, so a new install
		// starts at level 1.
		assignlevel = PlayerPrefs.GetInt ("level");

		// Level 1 places two predators on random markers and has no follow-up spawn coroutine.
		if(assignlevel == 1)
		{

			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion1 [0].transform.position, Quaternion.identity) as GameObject;

			// The shuffle must happen before the predator loop below, so that indices 0 and up
			// land on random markers. Because the shuffle is a permutation, the markers Start uses
			// (0–3) never coincide with the ones the coroutines use (4 and up).
			SpawnPositionChange(DainaEnviromentPostion1);

			Instantiate (Gaot [0], GoatEnviromentPostion1[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [1], GoatEnviromentPostion1[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [2], GoatEnviromentPostion1[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [3], GoatEnviromentPostion1[3].transform.position, Quaternion.identity);



			// Spawns two predators, on shuffled markers 0 and 1.
			for (i = 0; i < 2; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
			}  

		}
		// Level 2 spawns four predators from set 2 and starts no coroutine.
		if (assignlevel == 2) {

			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion2 [0].transform.position, Quaternion.identity) as GameObject;

			SpawnPositionChange(DainaEnviromentPostion2);

			Instantiate (Gaot [4], GoatEnviromentPostion2[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [5], GoatEnviromentPostion2[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [6], GoatEnviromentPostion2[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [7], GoatEnviromentPostion2[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
			} 

		}
		// Level 3 spawns six predators, on set 3 markers 0–5, and starts no coroutine.
		if (assignlevel == 3) {

				GetPlayerClone = Instantiate (player, PlayerEnviromentPostion3 [0].transform.position, Quaternion.identity) as GameObject;

				SpawnPositionChange(DainaEnviromentPostion3);
				
			Instantiate (Gaot [8], GoatEnviromentPostion3[0].transform.position, Quaternion.identity) ;
			Instantiate (Gaot [9], GoatEnviromentPostion3[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [10], GoatEnviromentPostion3[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [11], GoatEnviromentPostion3[3].transform.position, Quaternion.identity);
				
				
			
			
			for (i = 0; i < 6; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion3[i].transform.position, Quaternion.identity) ;
			} 

		}
		// Levels 4–10 start a spawn coroutine before creating anything. Each coroutine first
		// waits, so by its first check Start has finished and Update has filled Enemys.
		if (assignlevel == 4) {
			
			// On a first run, timeScale is 0. WaitForSeconds counts scaled time, so this chain
			// does not advance until StratFirst sets timeScale back to 1.
			StartCoroutine(Level4());
			
			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion1 [0].transform.position, Quaternion.identity) as GameObject;
			
			SpawnPositionChange(DainaEnviromentPostion1);
			
			Instantiate (Gaot [0], GoatEnviromentPostion1[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [1], GoatEnviromentPostion1[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [2], GoatEnviromentPostion1[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [3], GoatEnviromentPostion1[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
			} 
			
		}
		if (assignlevel == 5) {
			
			// Same layout as level 4 on set 1. Level5 then adds up to six predators, on markers
			// 4–9.
			StartCoroutine(Level5());
			
			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion1 [0].transform.position, Quaternion.identity) as GameObject;
			
			SpawnPositionChange(DainaEnviromentPostion1);
			
			Instantiate (Gaot [0], GoatEnviromentPostion1[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [1], GoatEnviromentPostion1[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [2], GoatEnviromentPostion1[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [3], GoatEnviromentPostion1[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
			} 
			
		}
		if (assignlevel == 6) {

			// Uses set 2, with four starting predators. Level6 adds up to eight more, on markers
			// 4–11.
			StartCoroutine(Level6());
			
			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion2 [0].transform.position, Quaternion.identity) as GameObject;
			
			SpawnPositionChange(DainaEnviromentPostion2);
			
			Instantiate (Gaot [4], GoatEnviromentPostion2[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [5], GoatEnviromentPostion2[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [6], GoatEnviromentPostion2[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [7], GoatEnviromentPostion2[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
			} 
			
		}
		if (assignlevel == 7) {

			// Uses set 3, with four starting predators. Level7 adds up to ten more, on markers
			// 4–13.
			StartCoroutine(Level7());

				GetPlayerClone = Instantiate (player, PlayerEnviromentPostion3 [0].transform.position, Quaternion.identity) as GameObject;

				SpawnPositionChange(DainaEnviromentPostion3);
				
				Instantiate (Gaot [8], GoatEnviromentPostion3[0].transform.position, Quaternion.identity);
				Instantiate (Gaot [9], GoatEnviromentPostion3[1].transform.position, Quaternion.identity);
				Instantiate (Gaot [10], GoatEnviromentPostion3[2].transform.position, Quaternion.identity);
				Instantiate (Gaot [11], GoatEnviromentPostion3[3].transform.position, Quaternion.identity);
				
				
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion3[i].transform.position, Quaternion.identity) ;
			} 
			

		}
		if (assignlevel == 8) {
			
			// Uses set 2 again. Level8 adds up to twelve predators, on markers 4–15.
			StartCoroutine(Level8());
			
			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion2 [0].transform.position, Quaternion.identity) as GameObject;
			
			SpawnPositionChange(DainaEnviromentPostion2);
			
			Instantiate (Gaot [4], GoatEnviromentPostion2[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [5], GoatEnviromentPostion2[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [6], GoatEnviromentPostion2[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [7], GoatEnviromentPostion2[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
			} 
			
		}
		if (assignlevel == 9) {
			
			// Uses set 1. Level9 adds up to fourteen predators, on markers 4–17.
			StartCoroutine(Level9());
			
			GetPlayerClone = Instantiate (player, PlayerEnviromentPostion1 [0].transform.position, Quaternion.identity) as GameObject;
			
			SpawnPositionChange(DainaEnviromentPostion1);
			
			Instantiate (Gaot [0], GoatEnviromentPostion1[0].transform.position, Quaternion.identity);
			Instantiate (Gaot [1], GoatEnviromentPostion1[1].transform.position, Quaternion.identity);
			Instantiate (Gaot [2], GoatEnviromentPostion1[2].transform.position, Quaternion.identity);
			Instantiate (Gaot [3], GoatEnviromentPostion1[3].transform.position, Quaternion.identity);
			
			
			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
			} 
			
		}
		if (assignlevel == 10) {
			
			// Level 10 has no goats. It uses its own predator markers and spawns 21 human prefabs.
			StartCoroutine(Level10());
			
			// The shuffle comes before the predator loop, so the four starting predators and
			// Level10's later markers 4–19 never share a point.
			SpawnPositionChange(LionEnvironmentPosition10);



			GetPlayerClone = Instantiate (player, PlayerPosition10.transform.position, PlayerPosition10.transform.rotation) as GameObject;

			
			for (i = 0; i < 4; i++) {
				Instantiate(Dania [0], LionEnvironmentPosition10[i].transform.position, Quaternion.identity);
			} 
			// The humans are placed at fixed, unshuffled points: HumanLevel10[a] goes at
			// HumanPosition10[a], for a from 0 to 20.
			for (a = 0; a < 21; a++) {
				Instantiate(HumanLevel10 [a], HumanPosition10[a].transform.position, Quaternion.identity);
			} 
		}




		// GetInt returns 0 for a missing key, so this pause happens only when something else has
		// stored 1 under "FirstTimeRun".
		if (PlayerPrefs.GetInt ("FirstTimeRun") == 1) {
			GamePlayPanel.SetActive (false);
			Camera.SetActive (true);
			GetPlayerClone.SetActive(false);
			// With timeScale at 0, scaled time stops for physics and WaitForSeconds. Update keeps
			// running, so the enemy arrays and the attack checks still update.
			Time.timeScale = 0;
		} 
	}

	/// <summary>
	/// This reverses the first-run pause in Start. GameManager.FirstStratingGame calls it by
	/// SendMessage.
	/// </summary>
	void StratFirst()
	{
		Time.timeScale = 1;
		GamePlayPanel.SetActive (true);
		GetPlayerClone.SetActive(true);
		Camera.SetActive (false);
	}

	/// <summary>
	/// The two Find calls produce two separate arrays each frame. EnemyAttackScript and Enemys hold
	/// the same set of objects but are never the same array instance.
	/// </summary>
	void Update()
	{
		EnemyAttackScript = GameObject.FindGameObjectsWithTag ("Enemy");

		Enemys = GameObject.FindGameObjectsWithTag ("Enemy");

		if (assignlevel == 1) {
		}
		// A string "AttackLion" equal to "AttackAnimal" switches three enemies 1.5 s apart;
		// otherwise two are switched once two or fewer enemies are left. GetString returns "" for
		// a missing key, so the first case needs the value stored elsewhere. Because this runs
		// every frame, a new AfterTimeAttackLion starts on each frame the condition holds.
		if (assignlevel == 2 ) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (3, 1.5f));
			}
			else if (Enemys.Length <= 2 ) {
				StartCoroutine(AfterTimeAttackLion (2, 1.5f));
			}
		}
		// Level 3 switches four enemies 2 s apart on the "AttackAnimal" value; otherwise it
		// switches three once at most three enemies remain.
		if (assignlevel == 3) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		// Level 4 uses the largest counts, together with level 10: five on "AttackAnimal", or four
		// once at most four enemies remain.
		if (assignlevel == 4) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (5, 2f));
			}
			else if (Enemys.Length <= 4 ) {
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
		}
		// Levels 5 through 9 use the same numbers as level 3: four, or three once at most three
		// enemies remain, always 2 s apart.
		if (assignlevel == 5) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		if (assignlevel == 6) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		if (assignlevel == 7) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		if (assignlevel == 8) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		if (assignlevel == 9) {
			if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
			{
				StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
			else if (Enemys.Length <= 3 ) {
				StartCoroutine(AfterTimeAttackLion (3, 2f));
			}
		}
		// Level 10 matches level 4: five on "AttackAnimal", or four once at most four enemies
		// remain.
		if (assignlevel == 10) {
				if(PlayerPrefs.GetString("AttackLion") == "AttackAnimal")
				{
				StartCoroutine(AfterTimeAttackLion (5, 2f));
			}
			else if (Enemys.Length <= 4 ) {
					StartCoroutine(AfterTimeAttackLion (4, 2f));
			}
		}

		// GameObject.Find returns null when no object named "FPSCamera" is active, and reading
		// .transform then throws. The scene needs that object for every frame.
		PlayerRotationobj = GameObject.Find ("FPSCamera").transform.rotation.eulerAngles;

	}

	/// <summary>
	/// Each pass waits 0.05 s, then spawns at most one predator on the first unused marker from 4
	/// to 7. This happens only while Enemys holds at most 3 objects and AfterAssigen is at most 4.
	/// For example, with 2 enemies left and ConfirmSpawn1 still 1, it spawns at marker 4,
	/// AfterAssigen becomes 1, and the later checks in this pass are skipped.
	/// </summary>
	IEnumerator Level4()
	{
		// Records whether this pass spawned. The spawn branches clear it, and it decides which
		// part of the code starts the next pass.
		bool Instantiatesg = true;

		yield return new WaitForSeconds(0.05f);

		// Enemys is the array fetched by the most recent Update. Spawns made by this coroutine
		// count toward it once they carry the "Enemy" tag.
		if(Enemys.Length <= 3 && AfterAssigen <= 4)
		{
			if(ConfirmSpawn1 == 1)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
				ConfirmSpawn1-=1;
				AfterAssigen += 1;
				Instantiatesg = false;
			// A spawn starts the next pass here; a pass without one starts it below, so one copy runs.
			StartCoroutine(Level4());
			}
			// Testing Instantiatesg keeps each pass to a single spawn, even when several flags are
			// still 1.
			if(ConfirmSpawn2 == 1 && Instantiatesg == true)
			{
				ConfirmSpawn2-=1;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[5].transform.position, Quaternion.identity);
				
				AfterAssigen += 1;
				Instantiatesg = false;
			StartCoroutine(Level4());
			}
			if(ConfirmSpawn3 == 1 && Instantiatesg == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
				ConfirmSpawn3-=1;
				AfterAssigen += 1;
				Instantiatesg = false;
			StartCoroutine(Level4());
			}
			if(ConfirmSpawn4 == 1 && Instantiatesg == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
				ConfirmSpawn4-=1;
				AfterAssigen += 1;
				Instantiatesg = false;
			StartCoroutine(Level4());
			}
		}
			// The checks above are repeated every 0.05 s for the rest of the scene.
			if(Instantiatesg == true)
			{
			StartCoroutine(Level4());
			}

	}

	/// <summary>
	/// Works like Level4, but on set 1 markers 4–9, with six flags and a bound of AfterAssigen at
	/// most 6. That bound is never the limiting factor, because the six flags run out first.
	/// </summary>
	IEnumerator Level5()
	{
		// Cleared by whichever branch spawns, so the later branches and the restart at the end are
		// skipped for this pass.
		bool Instantiatesa = true;
		
		yield return new WaitForSeconds(0.05f);
		
		// Uses the same "at most 3 enemies" test as Level4. Level6 and later use a strict "fewer
		// than 3".
		if(Enemys.Length <= 3 && AfterAssigen <= 6)
		{
			if(ConfirmSpawn1 == 1)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
				ConfirmSpawn1-=1;
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
			if(ConfirmSpawn2 == 1 && Instantiatesa == true)
			{
				ConfirmSpawn2-=1;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[5].transform.position, Quaternion.identity);
				
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
			if(ConfirmSpawn3 == 1 && Instantiatesa == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
				ConfirmSpawn3-=1;
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
			if(ConfirmSpawn4 == 1 && Instantiatesa == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
				ConfirmSpawn4-=1;
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
			if(ConfirmSpawn5 == 1 && Instantiatesa == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[8].transform.position, Quaternion.identity);
				ConfirmSpawn5-=1;
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
			if(ConfirmSpawn6 == 1 && Instantiatesa == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
				ConfirmSpawn6-=1;
				AfterAssigen += 1;
				Instantiatesa = false;
				StartCoroutine(Level5());
			}
		}
		// Restarts the chain when nothing spawned, so the checks repeat every 0.05 s for the rest
		// of the scene.
		if(Instantiatesa == true)
		{
		StartCoroutine(Level5());
		}

	}
	/// <summary>
	/// Each pass waits 1 s. If the level is 6, fewer than 3 enemies remain and AfterAssigen is at
	/// most 8, the else-if chain spawns on the first unused marker among set 2's indices 4–11.
	/// Example: with ConfirmSpawn1 and ConfirmSpawn2 already 0 and 2 enemies left, the pass spawns
	/// at marker 6 and clears ConfirmSpawn3.
	/// </summary>
	IEnumerator Level6()
	{
		bool Instantiatesd = true;
		yield return new WaitForSeconds(1f);
		// There are only eight flags, so at most eight predators spawn here, even though the bound
		// of AfterAssigen at most 8 would allow a ninth.
		if (assignlevel == 6 && Enemys.Length < 3 && AfterAssigen <= 8 ) {
			if (ConfirmSpawn1 == 1) {
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [4].transform.position, Quaternion.identity);
				ConfirmSpawn1 -= 1;
				AfterAssigen++;
				Instantiatesd = false;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn2 == 1 && Instantiatesd == true) {

				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [5].transform.position, Quaternion.identity);

				ConfirmSpawn2 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn3 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [6].transform.position, Quaternion.identity);
				ConfirmSpawn3 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn4 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [7].transform.position, Quaternion.identity);
				ConfirmSpawn4 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn5 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [8].transform.position, Quaternion.identity);
				ConfirmSpawn5 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn6 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [9].transform.position, Quaternion.identity);
				ConfirmSpawn6 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn7 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [10].transform.position, Quaternion.identity);
				ConfirmSpawn7 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			} else if (ConfirmSpawn8 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [11].transform.position, Quaternion.identity);
				ConfirmSpawn8 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level6());
			}
		}
		// A pass that spawned has already started its own follow-up, so this schedules the next
		// pass only when nothing was spawned. That keeps a single chain running, as in Level4,
		// Level5 and Level7.
		if(Instantiatesd == true)
		{
			StartCoroutine (Level6());
		}
	}

	/// <summary>
	/// Same pattern as Level4, with a 0.05 s wait, on set 3 markers 4–13. Its ten flags and the
	/// bound of AfterAssigen at most 10 allow up to ten extra predators.
	/// </summary>
	IEnumerator Level7()
	{
		bool Instantiatesc = true;
		
		yield return new WaitForSeconds(0.05f);
		
		if(Enemys.Length <= 3 && AfterAssigen <= 10)
		{
			if(ConfirmSpawn1 == 1)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[4].transform.position, Quaternion.identity);
				ConfirmSpawn1-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn2 == 1 && Instantiatesc == true)
			{
				ConfirmSpawn2-=1;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[5].transform.position, Quaternion.identity);
				
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn3 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[6].transform.position, Quaternion.identity);
				ConfirmSpawn3-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn4 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[7].transform.position, Quaternion.identity);
				ConfirmSpawn4-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn5 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[8].transform.position, Quaternion.identity);
				ConfirmSpawn5-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn6 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[9].transform.position, Quaternion.identity);
				ConfirmSpawn6-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn7 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[10].transform.position, Quaternion.identity);
				ConfirmSpawn7-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn8 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[11].transform.position, Quaternion.identity);
				ConfirmSpawn8-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn9 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[12].transform.position, Quaternion.identity);
				ConfirmSpawn9-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
			if(ConfirmSpawn10 == 1 && Instantiatesc == true)
			{
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion3[13].transform.position, Quaternion.identity);
				ConfirmSpawn10-=1;
				AfterAssigen += 1;
				Instantiatesc = false;
				StartCoroutine(Level7());
			}
		}
		// Schedules the next pass only when this one spawned nothing, since each spawn branch has
		// already started its own follow-up.
		if(Instantiatesc == true)
		{
		StartCoroutine(Level7());
		}
		
	}

	/// <summary>
	/// Same pattern as Level6, with a 1 s wait and an else-if chain, on set 2 markers 4–15. Twelve
	/// flags limit it to twelve spawns.
	/// </summary>
	IEnumerator Level8()
	{
		bool Instantiatesd = true;
		yield return new WaitForSeconds(1f);
		// The assignlevel test makes a pass spawn nothing if the level value changes. The chain
		// still restarts at the end.
		if (assignlevel == 8 && Enemys.Length < 3 && AfterAssigen <= 12 ) {
			if (ConfirmSpawn1 == 1) {
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [4].transform.position, Quaternion.identity);
				ConfirmSpawn1 -= 1;
				AfterAssigen++;
				Instantiatesd = false;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn2 == 1 && Instantiatesd == true) {
				
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [5].transform.position, Quaternion.identity);
				
				ConfirmSpawn2 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn3 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [6].transform.position, Quaternion.identity);
				ConfirmSpawn3 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn4 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [7].transform.position, Quaternion.identity);
				ConfirmSpawn4 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn5 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [8].transform.position, Quaternion.identity);
				ConfirmSpawn5 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn6 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [9].transform.position, Quaternion.identity);
				ConfirmSpawn6 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn7 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [10].transform.position, Quaternion.identity);
				ConfirmSpawn7 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn8 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [11].transform.position, Quaternion.identity);
				ConfirmSpawn8 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn9 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [12].transform.position, Quaternion.identity);
				ConfirmSpawn9 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn10 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [13].transform.position, Quaternion.identity);
				ConfirmSpawn10 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn11 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [14].transform.position, Quaternion.identity);
				ConfirmSpawn11 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			} else if (ConfirmSpawn12 == 1 && Instantiatesd == true && Enemys.Length < 3) {
				Instantiatesd = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion2 [15].transform.position, Quaternion.identity);
				ConfirmSpawn12 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level8());
			}
		}
		if(Instantiatesd == true)
		{
			StartCoroutine (Level8());
		}
	}

	/// <summary>
	/// Same pattern as Level6, on set 1 markers 4–17. Fourteen flags limit it to fourteen spawns.
	/// </summary>
	IEnumerator Level9()
	{
		bool Instantiatese = true;
		yield return new WaitForSeconds(1f);
		// AfterAssigen at most 14 leaves one spawn spare beyond the fourteen flags, so the flags
		// are what stop spawning.
		if (assignlevel == 9 && Enemys.Length < 3 && AfterAssigen <= 14 ) {
			if (ConfirmSpawn1 == 1) {
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [4].transform.position, Quaternion.identity);
				ConfirmSpawn1 -= 1;
				AfterAssigen++;
				Instantiatese = false;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn2 == 1 && Instantiatese == true) {
				
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [5].transform.position, Quaternion.identity);
				
				ConfirmSpawn2 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn3 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [6].transform.position, Quaternion.identity);
				ConfirmSpawn3 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn4 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [7].transform.position, Quaternion.identity);
				ConfirmSpawn4 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn5 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [8].transform.position, Quaternion.identity);
				ConfirmSpawn5 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn6 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [9].transform.position, Quaternion.identity);
				ConfirmSpawn6 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn7 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [10].transform.position, Quaternion.identity);
				ConfirmSpawn7 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn8 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [11].transform.position, Quaternion.identity);
				ConfirmSpawn8 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn9 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [12].transform.position, Quaternion.identity);
				ConfirmSpawn9 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn10 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [13].transform.position, Quaternion.identity);
				ConfirmSpawn10 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn11 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [14].transform.position, Quaternion.identity);
				ConfirmSpawn11 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level9());
			} else if (ConfirmSpawn12 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [15].transform.position, Quaternion.identity);
				ConfirmSpawn12-=1;
				AfterAssigen+=1;
				StartCoroutine (Level9());
			}else if (ConfirmSpawn13 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [16].transform.position, Quaternion.identity);
				ConfirmSpawn13-=1;
				AfterAssigen+=1;
				StartCoroutine (Level9());
			}else if (ConfirmSpawn14 == 1 && Instantiatese == true && Enemys.Length < 3) {
				Instantiatese = false;
				Instantiate (Dania [DainaAssigen], DainaEnviromentPostion1 [17].transform.position, Quaternion.identity);
				ConfirmSpawn14-=1;
				AfterAssigen+=1;
				StartCoroutine (Level9());
			}
		}
		if(Instantiatese == true)
		{
			StartCoroutine (Level9());
		}
	}

	/// <summary>
	/// Same pattern as Level6, on the level 10 markers, with a 1 s wait and fewer than 3 enemies.
	/// Flags 1 through 16 each map to one marker from 4 to 19.
	/// </summary>
	IEnumerator Level10()
	{
		bool Instantiatesf = true;
		yield return new WaitForSeconds(1f);
		// Sixteen flags and a bound of AfterAssigen at most 16 allow up to sixteen extra
		// predators.
		if (assignlevel == 10 && Enemys.Length < 3 && AfterAssigen <= 16 ) {
			if (ConfirmSpawn1 == 1) {
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [4].transform.position, Quaternion.identity);
				ConfirmSpawn1 -= 1;
				AfterAssigen++;
				Instantiatesf = false;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn2 == 1 && Instantiatesf == true) {
				
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [5].transform.position, Quaternion.identity);
				
				ConfirmSpawn2 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn3 == 1 && Instantiatesf == true  && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [6].transform.position, Quaternion.identity);
				ConfirmSpawn3 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn4 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [7].transform.position, Quaternion.identity);
				ConfirmSpawn4 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn5 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [8].transform.position, Quaternion.identity);
				ConfirmSpawn5 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn6 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [9].transform.position, Quaternion.identity);
				ConfirmSpawn6 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn7 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [10].transform.position, Quaternion.identity);
				ConfirmSpawn7 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn8 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [11].transform.position, Quaternion.identity);
				ConfirmSpawn8 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn9 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [12].transform.position, Quaternion.identity);
				ConfirmSpawn9 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn10 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [13].transform.position, Quaternion.identity);
				ConfirmSpawn10 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn11 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [14].transform.position, Quaternion.identity);
				ConfirmSpawn11 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			} else if (ConfirmSpawn12 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [15].transform.position, Quaternion.identity);
				ConfirmSpawn12 -= 1;
				AfterAssigen += 1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn13 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [16].transform.position, Quaternion.identity);
			ConfirmSpawn13-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn14 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [17].transform.position, Quaternion.identity);
			ConfirmSpawn14-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn13 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [16].transform.position, Quaternion.identity);
				ConfirmSpawn13-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn14 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [17].transform.position, Quaternion.identity);
				ConfirmSpawn14-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn15 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [18].transform.position, Quaternion.identity);
				ConfirmSpawn15-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}else if (ConfirmSpawn16 == 1 && Instantiatesf == true && Enemys.Length < 3) {
				Instantiatesf = false;
				Instantiate (Dania [DainaAssigen], LionEnvironmentPosition10 [19].transform.position, Quaternion.identity);
				ConfirmSpawn16-=1;
				AfterAssigen+=1;
				StartCoroutine (Level10());
			}
		}
		// This keeps exactly one pending pass whether or not a predator was spawned.
		if(Instantiatesf == true)
		{
			StartCoroutine (Level10());
		}
	}

	/// <summary>
	/// Enemy.NotAtack is read through the type name, so it is a single static field shared by every
	/// Enemy. Clearing it here affects them all at once.
	/// </summary>
	void Attack()
	{
		Enemy.NotAtack = false; 
	}

	/// <summary>
	/// An in-place Fisher–Yates shuffle. The integer Random.Range excludes its upper bound, so r
	/// falls in [t, Length−1]. For a length of 3: at t=0, r is 0, 1 or 2; at t=1, r is 1 or 2; at
	/// t=2, r is 2, a no-op. An empty array skips the loop. The shuffle reorders this component's
	/// own array, so the reordered markers are what the coroutines index for the rest of the scene.
	/// </summary>
	void SpawnPositionChange(Transform[] tArray)
	{
		for (int t = 0; t < tArray.Length; t++)
		{
			Transform tTemp = tArray[t];
			int r = UnityEngine.Random.Range(t, tArray.Length);
			tArray[t] =tArray[r];
			tArray[r] = tTemp;
		}


	}

	/// <summary>
	/// Turns the first TotalLion objects tagged "Enemy" from their Enemy behaviour to AttackScript,
	/// one every DelayTimeAttack seconds. The static "Enemy" array is fetched here, and after each
	/// wait it holds Update's latest copy.
	/// </summary>
	IEnumerator AfterTimeAttackLion(int TotalLion , float DelayTimeAttack)
	{
		// Fetching here makes sure the array is set before the first wait, even if this starts
		// before any Update.
		EnemyAttackScript = GameObject.FindGameObjectsWithTag("Enemy");

		// Example: TotalLion 3 with a 1.5 s delay switches indices 0, 1 and 2 at 1.5 s, 3 s and
		// 4.5 s of scaled time.
		for(int j = 0 ; j < TotalLion ; j++)
		{
			yield return new WaitForSeconds(DelayTimeAttack);
			// By now Update has fetched the static array again, and it holds fewer than TotalLion
			// objects once few predators are left.
			if(j >= EnemyAttackScript.Length)
			{
				yield break;
			}
			// Each tagged object must carry both AttackScript and Enemy. Otherwise GetComponent
			// returns null and the .enabled access throws.
			EnemyAttackScript[j].GetComponent<AttackScript>().enabled = true;
			EnemyAttackScript[j].GetComponent<Enemy>().enabled = false;
		}
	}

}
