// The host's part of the scenes, as the engine's scene files and Inspector would hold them: the
// build list, and for each scene its objects with their names and tags, their components with the
// fields that the scripts read, and the prefabs that the scripts instantiate. Art is left out: the
// objects are named placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each Build method runs inside Engine.LoadScene after the old scene is cleared. Engine.Wake does
/// nothing while a builder runs, and LoadScene then wakes each root object, so every field set here
/// is in place before any script's Awake.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Build-list indices: 0 is the menu, 1 to 12 are the lion levels, and Hunting follows them at
	/// 13.
	/// </summary>
	public const int MainMenu = 0;
	public const int Hunting = 13;

	// Thieves of lion levels 1 to 12, as each level's hint asks.
	static readonly int[] thieves = { 1, 2, 3, 4, 5, 6, 2, 3, 4, 5, 8, 10 };

	/// <summary>
	/// These are static, so the same two controllers survive scene loads. Every goat, human and
	/// thief gets this pair rather than one of its own.
	/// </summary>
	static readonly RuntimeAnimatorController runController = new RuntimeAnimatorController { name = "Run" };
	static readonly RuntimeAnimatorController walkController = new RuntimeAnimatorController { name = "Walk" };

	/// <summary>
	/// This must run before the first Engine.LoadScene, which looks the builder up by index. The
	/// names it records let Engine.IndexOf map Level1 to Level12 back to 1 to 12, and GamePlay1 to
	/// 13.
	/// </summary>
	public static void Register () {
		Engine.Register (MainMenu, "MainMenu", BuildMainMenu);
		// All twelve lion levels share one builder, which tells them apart by
		// Application.loadedLevel; LoadScene sets it just before calling the builder.
		for (int i = 1; i <= 12; i++) {
			Engine.Register (i, "Level" + i, BuildLionLevel);
		}
		Engine.Register (Hunting, "GamePlay1", BuildHunting);
	}

	static GameObject Make (string name, Transform parent = null, string tag = "Untagged", bool active = true) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		// An object made with active false stays inactive, so Wake skips it and Program's report
		// leaves it out until a script shows it.
		go.SetActive (active);
		if (parent != null) {
			go.transform.SetParent (parent);
			go.transform.position = parent.position;
		}
		return go;
	}

	static Transform At (string name, float x, float z, Transform parent = null) {
		Transform point = Make (name, parent).transform;
		// This is set after Make, so it replaces the parent's position that Make copied. y is
		// always 0, the ground plane that CharacterController and Physics.Raycast use.
		point.position = new Vector3 (x, 0, z);
		return point;
	}

	static Transform[] Points (string name, int count, float x, float z) {
		Transform[] points = new Transform[count];
		for (int i = 0; i < count; i++) {
			// Points are spaced 6 apart along x: Points ("GoatPoint1-", 4, -50, 0) gives
			// GoatPoint1-0 to GoatPoint1-3 at x = -50, -44, -38, -32.
			points [i] = At (name + i, x + 6 * i, z);
		}
		return points;
	}

	static Text Label (string name) {
		return Make (name).AddComponent<Text> ();
	}

	static AnimationClip Clip (string name) {
		return new AnimationClip { name = name };
	}

	static GameObject Prefab (GameObject root) {
		// MakePrefab marks the root and its current children and drops them from the scene list,
		// so Frame, Wake and Active pass them over until a script instantiates a copy. Children
		// must be made before this call, as Predator and Animal do.
		Engine.MakePrefab (root);
		return root;
	}

	static void BuildMainMenu () {
		GunSlection menu = Make ("GunSlection").AddComponent<GunSlection> ();
		menu.Guns = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			menu.Guns [i] = Make ("Gun " + (i + 1), active: i == 0);
		}
		// Names ending in Panel, Button or Image, like the "Gun " names, are what Program's report
		// lists while active. GunLockImage and LockedPlayButton start hidden, and only Gun 1
		// starts shown.
		menu.GunLockImage = Make ("GunLockImage", active: false);
		menu.playbtn = Make ("PlayButton");
		menu.LockPanel = Make ("LockPanel");
		menu.LockPlayBtn = Make ("LockedPlayButton", active: false);
		menu.HideBtnLockPnl = Make ("HideLockPanelButton");
		menu.loadingpnl = Make ("LoadingPanel");
		menu.Guninfo = Label ("GunInfoLabel");
	}

	static void BuildHunting () {
		GameManager game = Make ("GameManager").AddComponent<GameManager> ();
		Make ("AS_ActionCamera").AddComponent<AS_ActionCamera> ();
		Make ("FPSCamera");
		LevelManger level = Make ("LevelManger").AddComponent<LevelManger> ();
		game.LevelMangerObj = level.gameObject;
		game.Pausepnl = Make ("PausePanel");
		game.lvelcmpltepnl = Make ("LevelCompletePanel");
		game.gameoverpnl = Make ("GameOverPanel");
		game.lvelcompletedpnl = Make ("FinalPanel", active: false);
		game.GameStartingBtn = Make ("StartButton");
		game.gunInfoImage = Make ("GunUnlockedImage", active: false);
		game.AnimalAtackRedImage = Make ("AttackRedImage");
		game.PauseBtn = Make ("PauseButton");
		game.RadarMap = Make ("RadarMap");
		game.LevelNumber = Label ("LevelLabel");
		game.helptext = Label ("HintLabel");
		game.gunInfo = Label ("GunInfoLabel");
		game.killLabel = Label ("KillLabel");

		level.GamePlayPanel = Make ("GamePlayPanel");
		level.Camera = Make ("IntroCamera", active: false);
		level.player = Prefab (Player ());
		level.Dania = new GameObject[] { Prefab (Predator ()) };
		// One ragdoll prefab serves all goats and humans. Engine.Clone remaps only fields that
		// point inside the copied hierarchy, so every copy's RagdollPrefab still names this
		// object.
		GameObject ragdoll = Prefab (Make ("Ragdoll"));
		level.Gaot = new GameObject[12];
		for (int i = 0; i < level.Gaot.Length; i++) {
			level.Gaot [i] = Prefab (Animal ("Goat", ragdoll));
		}
		level.HumanLevel10 = new GameObject[21];
		for (int i = 0; i < level.HumanLevel10.Length; i++) {
			level.HumanLevel10 [i] = Prefab (Animal ("Human", ragdoll));
		}

		// Each environment has its own z row, 100 apart, with 300 for level 10. Predators begin at
		// x 30 and goats at x -50; level 10's humans begin at x -150. The first row's 18 predator
		// points run from x 30 to 30 + 6 * 17 = 132.
		level.PlayerEnviromentPostion1 = new GameObject[] { At ("PlayerPoint1", 0, 0).gameObject };
		level.PlayerEnviromentPostion2 = new GameObject[] { At ("PlayerPoint2", 0, 100).gameObject };
		level.PlayerEnviromentPostion3 = new GameObject[] { At ("PlayerPoint3", 0, 200).gameObject };
		level.PlayerPosition10 = At ("PlayerPoint10", 0, 300);
		level.DainaEnviromentPostion1 = Points ("PredatorPoint1-", 18, 30, 0);
		level.DainaEnviromentPostion2 = Points ("PredatorPoint2-", 16, 30, 100);
		level.DainaEnviromentPostion3 = Points ("PredatorPoint3-", 14, 30, 200);
		level.LionEnvironmentPosition10 = Points ("PredatorPoint10-", 20, 30, 300);
		level.GoatEnviromentPostion1 = Points ("GoatPoint1-", 4, -50, 0);
		level.GoatEnviromentPostion2 = Points ("GoatPoint2-", 4, -50, 100);
		level.GoatEnviromentPostion3 = Points ("GoatPoint3-", 4, -50, 200);
		level.HumanPosition10 = Points ("HumanPoint", 21, -150, 300);
	}

	static GameObject Player () {
		GameObject player = Make ("Player", tag: "Player");
		player.AddComponent<FPSInputController> ();
		player.AddComponent<FPSInputControllerMobile> ();
		player.AddComponent<InputSlectionDevice> ();
		return player;
	}

	// The wandering body that predators, goats and humans share: Enemy with what it requires.
	static void Wander (GameObject go) {
		Enemy wander = go.AddComponent<Enemy> ();
		wander.min = -50;
		wander.max = 50;
		wander.walkspeed = 2;
		// DamageManager is added before the callers' own components, so Predator and Animal can
		// fetch it with GetComponent to wire their hit scripts.
		go.AddComponent<DamageManager> ();
		go.AddComponent<CharacterController> ();
		go.AddComponent<Animation> ();
	}

	// Shot in the leg; bites goats with its jaws and humans with its claws.
	static GameObject Predator () {
		GameObject predator = Make ("Predator", tag: "Enemy");
		Wander (predator);
		// Added disabled, so Frame neither starts nor updates it until a script enables it.
		predator.AddComponent<AttackScript> ().enabled = false;
		GameObject leg = Make ("Leg", predator.transform);
		leg.AddComponent<Collider> ();
		// Program shoots a predator by calling OnHit on the BulletHitLeg found among its children,
		// and this Leg is the only child that carries one.
		leg.AddComponent<BulletHitLeg> ().damagemanager = predator.GetComponent<DamageManager> ();
		Make ("Jaws", predator.transform, "Attacking").AddComponent<Collider> ();
		Make ("Claws", predator.transform, "Enemys").AddComponent<Collider> ();
		return predator;
	}

	// A goat, or a human of level 10: both are what the predators hunt.
	static GameObject Animal (string name, GameObject ragdoll) {
		GameObject animal = Make (name, tag: "Goats");
		Wander (animal);
		animal.AddComponent<Collider> ();
		HumanScript human = animal.AddComponent<HumanScript> ();
		human.RagdollPrefab = ragdoll;
		human.animator = animal.AddComponent<Animator> ();
		human.animatorcontrollerRun = runController;
		human.animatorcontrollerwalk = walkController;
		GameObject hitArea = Make ("HitArea", animal.transform);
		hitArea.AddComponent<Collider> ();
		HitAnimal hit = hitArea.AddComponent<HitAnimal> ();
		// These fields point inside the prefab, so Engine.Clone rewrites them for each copy to
		// that copy's own root, DamageManager and Blood object.
		hit.GoatAnimal = animal;
		hit.deadgoat = animal.GetComponent<DamageManager> ();
		hit.ParticalsEffect = Make ("Blood", hitArea.transform);
		hit.ParticalsEffect.AddComponent<ParticleSystem> ();
		return animal;
	}

	static void BuildLionLevel () {
		// Program finds the lion by the Player tag and passes its Collider to a thief's
		// OnTriggerEnter.
		GameObject lion = Make ("Lion", tag: "Player");
		lion.AddComponent<Collider> ();
		lion.AddComponent<Animation> ();
		LionControl control = lion.AddComponent<LionControl> ();
		control.idle = Clip ("idle");
		control.walk = Clip ("walk");
		control.run = Clip ("run");
		control.bite = Clip ("bite");
		control.JoyStick = Make ("LeftJoyStick");
		control.JoyStick.AddComponent<ETCJoystick> ();

		GameObject camera = Make ("LionMainCamera");
		camera.transform.position = new Vector3 (0, 5, -10);
		camera.AddComponent<CAMRotateArroundLion> ().target = lion.transform;
		camera.AddComponent<CamFollowLion> ().target = lion.transform;

		GamePlay play = Make ("OBJforCallingFunctions").AddComponent<GamePlay> ();
		play.LionMainCamera = camera;
		play.LeftJoyStick = control.JoyStick;
		play.Dino = lion;
		play.die = Clip ("die");
		play.playerBloodbar = Make ("BloodBar").AddComponent<Image> ();
		play.EnemyesLabel = Label ("ThiefCountLabel");
		play.HintLabel = Label ("HintLabel");
		play.Panels = new GameObject[] { Make ("PlayPanel"), Make ("PausePanel", active: false), Make ("FailPanel", active: false), Make ("SuccessPanel", active: false) };
		play.HintPanel = Make ("HintPanel");

		Refrences refs = Make ("Refrences").AddComponent<Refrences> ();
		refs.RunningPointsParent = Waypoints ("RunningPoints", 6, 0);
		refs.AnimalRunningPointsParent = Waypoints ("AnimalRunningPoints", 4, -40);
		refs.JetSkiMovePointsParent = Waypoints ("JetSkiMovePoints", 3, -80);

		GameObject ragdoll = Prefab (Make ("ThiefRagdoll"));
		// loadedLevel already holds this level's index. Level 1 reads thieves[0] = 1 thief and
		// level 12 reads thieves[11] = 10; only indices 1 to 12 are registered to this builder.
		for (int i = 0; i < thieves [Application.loadedLevel - 1]; i++) {
			Thief (i, ragdoll);
		}
	}

	static Transform Waypoints (string name, int count, float z) {
		Transform parent = Make (name).transform;
		for (int i = 0; i < count; i++) {
			// Children are placed 10 apart along x from -20: six points give x = -20, -10, 0, 10,
			// 20, 30.
			At (name + i, -20 + 10 * i, z, parent);
		}
		return parent;
	}

	// Caught through its own trigger; its AI object steers it and notices the lion nearby.
	static void Thief (int i, GameObject ragdoll) {
		GameObject thief = Make ("Thief" + i, tag: "Enemy");
		// Thieves stand in a row at z 30, 5 apart from x 10: thief 0 at x 10, thief 9 at x 55.
		thief.transform.position = new Vector3 (10 + 5 * i, 0, 30);
		thief.AddComponent<Collider> ();
		TargetScript target = thief.AddComponent<TargetScript> ();
		target.TargetRagdoll = ragdoll;
		target.RAINAIOwn = Make ("AI", thief.transform);
		// The rig's AI holds its own working memory, so each thief's memory is separate.
		target.RAINAIOwn.AddComponent<RAIN.Core.AIRig> ();
		RandomTargetSelection route = target.RAINAIOwn.AddComponent<RandomTargetSelection> ();
		route.animator = target.RAINAIOwn.AddComponent<Animator> ();
		route.animatorcontrollerRun = runController;
		route.animatorcontrollerwalk = walkController;
	}
}
