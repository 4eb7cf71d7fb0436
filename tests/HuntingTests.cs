/*
 * Tests of the hunting scenes, built on the Play helpers. Each test loads a level with Hunt or
 * HuntStarted, then drives it with Frame, with Run for a span of game time, and with Shoot and
 * Touch. It then checks the tagged objects, the HUD texts, the panels, Time.timeScale,
 * AudioListener.pause and PlayerPrefs. Objects are found again with Tagged or Get after each
 * frame, because a scene load or a kill can replace or destroy what an earlier lookup returned.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntingTests : Play {

	/// <summary>
	/// Two shots kill a predator (see TwoLegHitsKillAPredator), so this kills every predator alive
	/// at the call. The 0.2 s run lets the deaths and the level-clear check happen.
	/// </summary>
	static void ClearLevel () {
		foreach (GameObject predator in Tagged ("Enemy")) {
			Shoot (predator);
			Shoot (predator);
		}
		Run (0.2f);
	}

	/// <summary>
	/// A predator counts when it is still alive and has switched from wandering (Enemy) to
	/// attacking (AttackScript). The p &amp;&amp; test skips predators already destroyed, because
	/// the implicit bool of a destroyed object is false.
	/// </summary>
	static int Attacking (GameObject[] predators) {
		return predators.Count (p => p && p.GetComponent<AttackScript> ().enabled && !p.GetComponent<Enemy> ().enabled);
	}

	/// <summary>
	/// Rows give the level, the predators and goats at start, and the kill label. The kill target
	/// is 2 × level (2, 4, 6, 8, 18, 20), as in the help text. From level 4 on, only 4 predators
	/// spawn at first, except where the row says otherwise.
	/// </summary>
	[Theory]
	[InlineData (1, 2, 4, "Kills : 0/2")]
	[InlineData (2, 4, 4, "Kills : 0/4")]
	[InlineData (3, 6, 4, "Kills : 0/6")]
	[InlineData (4, 4, 4, "Kills : 0/8")]
	[InlineData (9, 4, 4, "Kills : 0 /18")]
	[InlineData (10, 4, 21, "Kills : 0/20")]
	public void LevelStartSpawnsTheLevelBehindTheIntroAndShowsItsHud (int level, int predators, int goats, string kills) {
		GameManager game = Hunt (level);
		LevelManger manager = Get<LevelManger> ();
		Assert.Equal (predators, Tagged ("Enemy").Length);
		Assert.Equal (goats, Tagged ("Goats").Length);
		Assert.False (manager.GetPlayerClone.activeSelf);
		Assert.True (manager.Camera.activeSelf);
		Assert.False (manager.GamePlayPanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("Save Humans, '" + 2 * level + "' Zombies are coming to attack them", game.helptext.text);
		Assert.Equal ("Level:" + level, game.LevelNumber.text);
		Assert.Equal (kills, game.killLabel.text);
	}

	[Fact]
	public void ShuffledSpawnPointsKeepEveryPointAndPlaceThePredators () {
		Hunt (1);
		// Level 1 keeps its 18 predator points in one array.
		Transform[] points = Get<LevelManger> ().DainaEnviromentPostion1;
		IEnumerable<string> built = Enumerable.Range (0, 18).Select (i => "PredatorPoint1-" + i);
		// The sorted names must match, so no point is lost or duplicated. The unsorted order must
		// differ from 0..17, so the array was shuffled.
		Assert.Equal (built.OrderBy (n => n), points.Select (p => p.name).OrderBy (n => n));
		Assert.NotEqual (built, points.Select (p => p.name));
		// The two level-1 predators stand on the first two shuffled points, in order.
		Assert.Equal (points.Take (2).Select (p => p.position), Tagged ("Enemy").Select (p => p.transform.position));
	}

	[Fact]
	public void WithoutAFirstRunThePlayerShowsAtOnce () {
		PlayerPrefs.SetInt ("level", 1);
		// The scene is loaded directly rather than through Hunt. After one frame the player and
		// the HUD are shown and the intro camera is off, the reverse of the level-start theory.
		Engine.LoadScene (Scenes.Hunting);
		Frame ();
		LevelManger manager = Get<LevelManger> ();
		Assert.True (manager.GetPlayerClone.activeSelf);
		Assert.True (manager.GamePlayPanel.activeSelf);
		Assert.False (manager.Camera.activeSelf);
	}

	[Fact]
	public void GunUnlockedShowsOnLevelThreeReachedWithNext () {
		// Starting level 3 directly leaves the gun notice hidden. Reaching level 3 by pressing
		// next twice from level 1 shows it.
		Assert.False (Hunt (3).gunInfoImage.activeSelf);
		Hunt (1).nextbtn ();
		// LoadLevel only takes effect at the end of the frame, so each press needs a Frame, and
		// then the new scene's GameManager is fetched again.
		Frame ();
		Get<GameManager> ().nextbtn ();
		Frame ();
		GameManager game = Get<GameManager> ();
		Assert.Equal (3, LevelManger.assignlevel);
		Assert.True (game.gunInfoImage.activeSelf);
		Assert.Equal ("M16 Gun is Unlocked", game.gunInfo.text);
	}

	[Fact]
	public void StartButtonLetsTimeRunAndShowsThePlayer () {
		GameManager game = Hunt (1);
		LevelManger manager = Get<LevelManger> ();
		game.FirstStratingGame ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (manager.GamePlayPanel.activeSelf);
		Assert.True (manager.GetPlayerClone.activeSelf);
		Assert.False (manager.Camera.activeSelf);
		Assert.False (game.GameStartingBtn.activeSelf);
		Assert.True (game.camScript.enabled);
	}

	[Fact]
	public void HudCountsKillsEveryFrame () {
		GameManager game = HuntStarted (2);
		GameObject predator = Tagged ("Enemy") [0];
		Shoot (predator);
		// Two frames after the kill, the label shows 1 of level 2's target of 4.
		Shoot (predator);
		Frame ();
		Frame ();
		Assert.Equal ("Level:2", game.LevelNumber.text);
		Assert.Equal ("Kills : 1/4", game.killLabel.text);
	}

	[Fact]
	public void TwoLegHitsKillAPredator () {
		HuntStarted (1);
		GameObject predator = Tagged ("Enemy") [0];
		Shoot (predator);
		Frame ();
		// The first shot leaves 50 HP and the predator alive. The second kills it, raises the
		// static kill count and removes it, so one of the two remains.
		Assert.Equal (50, predator.GetComponent<DamageManager> ().HP);
		Assert.True (predator);
		Shoot (predator);
		Frame ();
		Assert.Equal (1, DamageManager.kills);
		Assert.False (predator);
		Assert.Single (Tagged ("Enemy"));
	}

	/// <summary>
	/// Rows give the level, the unlock key of the next level, and the value stored once the level
	/// is cleared.
	/// </summary>
	[Theory]
	[InlineData (1, "levelunlock2", 1)]
	[InlineData (2, "levelunlock3", 3)]
	[InlineData (9, "levelunlock10", 1)]
	public void ClearingALevelStoresTheNextUnlockThenShowsTheCompletePanel (int level, string key, int value) {
		GameManager game = HuntStarted (level);
		ClearLevel ();
		Assert.Equal (value, PlayerPrefs.GetInt (key));
		// The complete panel is still hidden 0.2 s after the last kill and shown by 1.3 s. When it
		// shows, the game is frozen and muted and the pause button and radar are hidden.
		Assert.False (game.lvelcmpltepnl.activeSelf);
		Run (1.1f);
		Assert.True (game.lvelcmpltepnl.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.False (game.PauseBtn.activeSelf);
		Assert.False (game.RadarMap.activeSelf);
	}

	[Fact]
	public void ClearingLevelTenShowsTheFinalPanel () {
		GameManager game = HuntStarted (10);
		ClearLevel ();
		Run (1.1f);
		// Level 10 is the last level, so the final panel shows instead of the per-level complete
		// panel.
		Assert.True (game.lvelcompletedpnl.activeSelf);
		Assert.False (game.lvelcmpltepnl.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void NextReplayAndMainMenuLoadTheirScenes () {
		GameManager game = HuntStarted (1);
		game.nextbtn ();
		Frame ();
		// Next stores level 2, and the reloaded scene spawns level 2's four predators.
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Assert.Equal (4, Tagged ("Enemy").Length);
		game = Get<GameManager> ();
		game.Reply ();
		Frame ();
		// Replay reloads the scene, so a new GameManager exists while the level stays 2.
		Assert.NotSame (game, Get<GameManager> ());
		Assert.Equal (2, LevelManger.assignlevel);
		Get<GameManager> ().mainmenu ();
		Frame ();
		Assert.Equal (Scenes.MainMenu, Application.loadedLevel);
		Assert.NotNull (Get<GunSlection> ());
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeUndoesIt () {
		GameManager game = HuntStarted (1);
		game.pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (game.Pausepnl.activeSelf);
		Assert.False (game.PauseBtn.activeSelf);
		Assert.False (game.RadarMap.activeSelf);
		Assert.True (AudioListener.pause);
		// The guishow preference is 2 while paused and 1 after resume.
		// InputDeviceFollowsThePlatformThenGuishow relies on the paused value.
		Assert.Equal (2, PlayerPrefs.GetInt ("guishow"));
		game.resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (game.Pausepnl.activeSelf);
		Assert.True (game.PauseBtn.activeSelf);
		Assert.True (game.RadarMap.activeSelf);
		Assert.False (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("guishow"));
	}

	[Theory]
	[InlineData (1)]
	[InlineData (6)]
	public void AGoatKilledByAnAttackerLosesTheLevel (int level) {
		GameManager game = HuntStarted (level);
		GameObject goat = Tagged ("Goats") [0];
		// The goat's first child is the area an attacker's hit lands on.
		GameObject hitArea = goat.transform.GetChild (0).gameObject;
		// Contact with an "Attacking" object kills the goat at once: its Enemy is disabled, it
		// plays death, and it turns on the particles under the hit area.
		Touch (hitArea, Tagged ("Attacking") [0]);
		Assert.False (goat.GetComponent<Enemy> ().enabled);
		Assert.True (goat.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.True (hitArea.transform.GetChild (0).GetComponent<ParticleSystem> ().enableEmission);
		Frame ();
		Assert.False (goat);
		Run (0.5f);
		// The goat is gone after one frame. The game-over panel appears later than 0.5 s and by
		// 1.2 s.
		Assert.False (game.gameoverpnl.activeSelf);
		Run (0.7f);
		Assert.True (game.gameoverpnl.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void AHumanTouchedByClawsLeavesItsRagdollAndLosesTheLevel () {
		GameManager game = HuntStarted (10);
		GameObject human = Tagged ("Goats") [0];
		// On level 10 the goats are humans and the claws are tagged "Enemys". A ragdoll clone
		// appears at once, and the human is removed within 0.2 s.
		Touch (human, Tagged ("Enemys") [0]);
		Assert.NotNull (GameObject.Find ("Ragdoll(Clone)"));
		Run (0.2f);
		Assert.False (human);
		Run (1f);
		Assert.True (game.gameoverpnl.activeSelf);
	}

	[Fact]
	public void WithThePreferencePredatorsTurnToAttackOnePerDelay () {
		// This preference makes predators switch to attack on a timer. Level 2 has one attacker by
		// 1.6 s and three by 4.6 s.
		PlayerPrefs.SetString ("AttackLion", "AttackAnimal");
		HuntStarted (2);
		GameObject[] predators = Tagged ("Enemy");
		Run (1.6f);
		Assert.Equal (1, Attacking (predators));
		Run (3f);
		Assert.Equal (3, Attacking (predators));
	}

	[Fact]
	public void WithoutThePreferencePredatorsAttackOnceFewAreLeft () {
		HuntStarted (2);
		// Without the preference, no predator attacks while all four are alive.
		Run (2f);
		Assert.Equal (0, Attacking (Tagged ("Enemy")));
		Shoot (Tagged ("Enemy") [0]);
		Shoot (Tagged ("Enemy") [0]);
		Shoot (Tagged ("Enemy") [1]);
		Shoot (Tagged ("Enemy") [1]);
		Run (3.2f);
		// With two of four killed, both remaining predators attack within 3.2 s. Killing one more
		// must leave no IndexOutOfRange text in the log.
		Assert.Equal (2, Attacking (Tagged ("Enemy")));
		Shoot (Tagged ("Enemy") [0]);
		Shoot (Tagged ("Enemy") [0]);
		Run (1.6f);
		Assert.DoesNotContain ("IndexOutOfRange", log.ToString ());
	}

	[Fact]
	public void AnAttackerRunsToTheNearestGoatThenAttacksAndBites () {
		PlayerPrefs.SetString ("AttackLion", "AttackAnimal");
		HuntStarted (2);
		foreach (GameObject goat in Tagged ("Goats")) {
			// Disabled wanderers stay in place, so the nearest goat stays the nearest.
			goat.GetComponent<Enemy> ().enabled = false;
		}
		Run (1.6f);
		AttackScript attacker = Tagged ("Enemy") [0].GetComponent<AttackScript> ();
		Transform nearest = Tagged ("Goats").OrderBy (g => Vector3.Distance (g.transform.position, attacker.transform.position)).First ().transform;
		float before = Vector3.Distance (nearest.position, attacker.transform.position);
		Run (1f);
		Assert.Same (nearest, attacker.Target);
		// After 1 s more the attacker targets the nearest goat and has closed in by over 1 unit.
		Assert.True (Vector3.Distance (nearest.position, attacker.transform.position) < before - 1);
		// At 2 units the goat is marked Near and attack1 plays. Once it is moved out to 4 units,
		// bite plays within 1.2 s.
		nearest.position = attacker.transform.position + new Vector3 (2, 0, 0);
		Run (0.2f);
		Assert.True (nearest.GetComponent<HumanScript> ().Near);
		Animation anim = attacker.GetComponent<Animation> ();
		Assert.True (anim.IsPlaying ("attack1"));
		nearest.position = attacker.transform.position + new Vector3 (4, 0, 0);
		Run (1.2f);
		Assert.True (anim.IsPlaying ("bite"));
		Touch (nearest.GetChild (0).gameObject, Tagged ("Attacking") [0]);
		Run (0.5f);
		Assert.DoesNotContain ("IndexOutOfRange", log.ToString ());
	}

	[Theory]
	[InlineData (4, 8)]
	[InlineData (9, 18)]
	[InlineData (10, 20)]
	public void TopUpsUseEachUnusedPointOnceUpToTheKillTarget (int level, int target) {
		HuntStarted (level);
		LevelManger manager = Get<LevelManger> ();
		Transform[] points = level == 10 ? manager.LionEnvironmentPosition10 : manager.DainaEnviromentPostion1;
		List<GameObject> seen = new List<GameObject> ();
		List<Vector3> spawns = new List<Vector3> ();
		// Each frame records any predator not yet seen and where it appeared. The loop stops after
		// 300 frames without a new one.
		for (int frame = 0, quiet = 0; quiet < 300; frame++, quiet++) {
			GameObject[] live = Tagged ("Enemy");
			foreach (GameObject predator in live.Where (p => !seen.Contains (p))) {
				seen.Add (predator);
				spawns.Add (predator.transform.position);
				quiet = 0;
			}
			// One kill each half second, never the last predator, so the level is not cleared.
			if (live.Length >= 2 && frame % 30 == 0) {
				Shoot (live [0]);
				Shoot (live [0]);
			}
			Frame ();
		}
		Assert.Equal (target, seen.Count);
		// The top-ups after the first four use the point array from index 4 on, in order, each
		// once.
		Assert.Equal (points.Skip (4).Take (target - 4).Select (p => p.position), spawns.Skip (4));
	}

	[Fact]
	public void WanderersPickATargetWalkOrIdleFallAndCircleNearAnEnemy () {
		HuntStarted (1);
		Enemy[] goats = Tagged ("Goats").Select (g => g.GetComponent<Enemy> ()).ToArray ();
		// New wanderers pick a target x in −50..49 and a think time in 100..499.
		Assert.All (goats, g => Assert.InRange (g.targetPosition.x, -50, 49));
		Assert.All (goats, g => Assert.InRange (g.timethink, 100, 499));
		Enemy walker = goats.First (g => g.GetComponent<Animation> ().IsPlaying ("walk"));
		Enemy idler = goats.First (g => g.GetComponent<Animation> ().IsPlaying ("idle"));
		Vector3 idle = idler.transform.position;
		walker.transform.position = walker.transform.position + new Vector3 (0, 3, 0);
		Run (1f);
		Assert.Equal (idle, idler.transform.position);
		// Within 1 s the idler has not moved and the lifted walker has fallen back to y = 0.
		Assert.Equal (0, walker.transform.position.y);
		Transform predator = Tagged ("Enemy") [0].transform;
		// Placing the idler 5 units from a predator makes it start turning.
		idler.transform.position = predator.position + new Vector3 (5, 0, 0);
		Quaternion facing = idler.transform.rotation;
		Run (0.2f);
		// 100 degrees a second: in 0.2 s the forward axis moves by a chord of 2 sin 10 = 0.35.
		Assert.InRange (Vector3.Distance (facing * Vector3.forward, idler.transform.rotation * Vector3.forward), 0.3f, 0.4f);
	}

	[Theory]
	[InlineData (RuntimePlatform.Android, false)]
	[InlineData (RuntimePlatform.LinuxPlayer, true)]
	public void InputDeviceFollowsThePlatformThenGuishow (RuntimePlatform platform, bool desktop) {
		Application.platform = platform;
		GameManager game = HuntStarted (1);
		GameObject player = Get<LevelManger> ().GetPlayerClone;
		// Only the desktop platform enables the keyboard controller. The mobile controller starts
		// enabled on both.
		Assert.Equal (desktop, player.GetComponent<FPSInputController> ().enabled);
		Assert.True (player.GetComponent<FPSInputControllerMobile> ().enabled);
		game.pause ();
		Frame ();
		// Pausing sets guishow to 2, and the next frame turns the mobile controller off.
		Assert.False (player.GetComponent<FPSInputControllerMobile> ().enabled);
	}

	[Fact]
	public void HumansWalkUnlessNearAndLeaveOneRagdoll () {
		HuntStarted (10);
		HumanScript human = Tagged ("Goats") [0].GetComponent<HumanScript> ();
		// A human starts on the walk controller. A human marked Near keeps the run controller
		// after a frame.
		Assert.Same (human.animatorcontrollerwalk, human.animator.runtimeAnimatorController);
		human.animator.runtimeAnimatorController = human.animatorcontrollerRun;
		human.Near = true;
		Frame ();
		Assert.Same (human.animatorcontrollerRun, human.animator.runtimeAnimatorController);
		human.RagdollInstantiate ();
		human.RagdollInstantiate ();
		// A second RagdollInstantiate adds no second ragdoll, and the human is removed within 0.2
		// s.
		Assert.Single (Engine.Active ().Where (o => o.name == "Ragdoll(Clone)"));
		Run (0.2f);
		Assert.False (human);
	}
}
