/*
 * Tests of the lion scenes, built on the Play helpers. Lion (scene) loads a scene and returns its
 * GamePlay; the helpers here find the lion by its "Player" tag, catch thieves by touch, and read
 * which of GamePlay's panels are shown. The tests check the thief count, the health drain, the
 * fail and success timing, the stored progress, the buttons, the joystick, the thieves' AI routes
 * and the camera modes, advancing time with Frame and Run.
 */
using System.Linq;
using RAIN.Core;
using UnityEngine;
using Xunit;

public class LionTests : Play {

	static GameObject Lion () {
		return Tagged ("Player") [0];
	}

	/// <summary>
	/// Touching every thief with the lion catches them all. The frame lets the catches take effect.
	/// </summary>
	static void CatchAll () {
		foreach (GameObject thief in Tagged ("Enemy")) {
			Touch (thief, Lion ());
		}
		Frame ();
	}

	/// <summary>
	/// From the tests' own checks, panel 0 shows in play, 1 on pause, 2 on failure and 3 on
	/// success.
	/// </summary>
	static bool[] Shown (GamePlay play) {
		return play.Panels.Select (p => p.activeSelf).ToArray ();
	}

	/// <summary>
	/// Rows give the scene and its thief count. Scenes 7 to 10 go from 2 back up to 5, and scenes
	/// 11 and 12 need 8 and 10.
	/// </summary>
	[Theory]
	[InlineData (1, 1)]
	[InlineData (2, 2)]
	[InlineData (3, 3)]
	[InlineData (4, 4)]
	[InlineData (5, 5)]
	[InlineData (6, 6)]
	[InlineData (7, 2)]
	[InlineData (8, 3)]
	[InlineData (9, 4)]
	[InlineData (10, 5)]
	[InlineData (11, 8)]
	[InlineData (12, 10)]
	public void LevelStartShowsTheScenesThiefCountFullHealthAndThePlayPanel (int scene, int thieves) {
		GamePlay play = Lion (scene);
		Assert.Equal ("Caught " + thieves + " Thief For Complete the Current Level", play.HintLabel.text);
		Assert.Equal (thieves + "", play.EnemyesLabel.text);
		// Health starts at 10. The range allows for one frame of drain.
		Assert.InRange (GamePlay.palyerhealth, 9.99f, 10);
		Assert.Equal (new[] { true, false, false, false }, Shown (play));
		Assert.True (play.HintPanel.activeSelf);
	}

	[Fact]
	public void HintPanelHidesAfterFourSeconds () {
		GamePlay play = Lion (1);
		Run (3.8f);
		// The hint hides later than 3.8 s and by 4.2 s.
		Assert.True (play.HintPanel.activeSelf);
		Run (0.4f);
		Assert.False (play.HintPanel.activeSelf);
	}

	/// <summary>
	/// Rows give the scene and its drain per second. For scene 1, after 10 s health is 10 − 10 ×
	/// 0.3 = 7 within 0.01, and the bar fills 0.7.
	/// </summary>
	[Theory]
	[InlineData (1, 0.3f)]
	[InlineData (2, 0.07f)]
	[InlineData (3, 0.06f)]
	[InlineData (4, 0.04f)]
	[InlineData (5, 0.02f)]
	[InlineData (6, 0.01f)]
	[InlineData (7, 0.1f)]
	[InlineData (8, 0.09f)]
	[InlineData (9, 0.07f)]
	[InlineData (10, 0.05f)]
	[InlineData (11, 0f)]
	public void HealthDrainsAtTheScenesRateAndFillsTheBar (int scene, float rate) {
		GamePlay play = Lion (scene);
		float start = GamePlay.palyerhealth;
		Run (10f);
		Assert.InRange (GamePlay.palyerhealth, start - 10 * rate - 0.01f, start - 10 * rate + 0.01f);
		Assert.Equal (GamePlay.palyerhealth / 10, play.playerBloodbar.fillAmount);
	}

	[Fact]
	public void HealthBelowZeroKillsTheLionAndFailsTheLevelThreeSecondsLater () {
		GamePlay play = Lion (1);
		// The first frame's drain takes the remaining 0.001 below zero.
		GamePlay.palyerhealth = 0.001f;
		Frame ();
		Assert.True (play.Dino.GetComponent<Animation> ().IsPlaying ("die"));
		Assert.False (play.LeftJoyStick.activeSelf);
		Assert.True (play.LionMainCamera.GetComponent<CAMRotateArroundLion> ().enabled);
		Assert.False (play.LionMainCamera.GetComponent<CamFollowLion> ().enabled);
		// The lion dies at once, and the fail panel shows later than 2.9 s and by 3.1 s.
		Run (2.9f);
		Assert.False (play.Panels [2].activeSelf);
		Run (0.2f);
		Assert.Equal (new[] { false, false, true, false }, Shown (play));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void FailWinsOverSuccess () {
		GamePlay play = Lion (1);
		// With health already negative and every thief caught, the fail panel shows, and scene 1's
		// progress key stays unset.
		GamePlay.palyerhealth = -1;
		CatchAll ();
		Run (6f);
		Assert.Equal (new[] { false, false, true, false }, Shown (play));
		Assert.Equal (0, PlayerPrefs.GetInt ("PPOne"));
	}

	[Fact]
	public void ACaughtThiefLeavesARagdollAndLowersTheCountWhileTheLionBites () {
		GamePlay play = Lion (2);
		GameObject thief = Tagged ("Enemy") [0];
		ETCJoystick stick = play.LeftJoyStick.GetComponent<ETCJoystick> ();
		// Scene 2 has two thieves, so one catch leaves 1. The thief's AI object is turned off at
		// once.
		Touch (thief, Lion ());
		Assert.False (thief.GetComponent<TargetScript> ().RAINAIOwn.activeSelf);
		Assert.Equal ("1", play.EnemyesLabel.text);
		Frame ();
		Assert.True (Lion ().GetComponent<Animation> ().IsPlaying ("bite"));
		// From the frame after the catch the lion bites and both joystick axes are locked.
		Assert.False (stick.axisY.enable);
		Assert.False (stick.axisX.enable);
		Run (0.1f);
		// The ragdoll appears within 0.1 s, and the thief is removed between 0.1 and 0.2 s.
		Assert.NotNull (GameObject.Find ("ThiefRagdoll(Clone)"));
		Assert.True (thief);
		Run (0.1f);
		Assert.False (thief);
		Run (3.1f);
		// The axes unlock between 3.3 and 3.5 s after the catch, and the ragdoll is gone by 5.5 s.
		Assert.False (stick.axisY.enable);
		Run (0.2f);
		Assert.True (stick.axisY.enable);
		Assert.True (stick.axisX.enable);
		Run (2f);
		Assert.Null (GameObject.Find ("ThiefRagdoll(Clone)"));
	}

	[Fact]
	public void ACatchAfterAnEarlierOneBitesForItsOwnTwoSeconds () {
		Lion (3);
		Animation anim = Lion ().GetComponent<Animation> ();
		Touch (Tagged ("Enemy") [0], Lion ());
		Run (2.5f);
		// The first bite is over by 2.5 s. A second catch then bites again, timed from its own
		// catch.
		Assert.True (anim.IsPlaying ("idle"));
		Touch (Tagged ("Enemy") [0], Lion ());
		Run (1f);
		Assert.True (anim.IsPlaying ("bite"));
	}

	/// <summary>
	/// Rows give the scene, its progress key and the value stored once every thief is caught.
	/// </summary>
	[Theory]
	[InlineData (1, "PPOne", 1)]
	[InlineData (2, "PPTwo", 2)]
	[InlineData (3, "PPThree", 3)]
	[InlineData (4, "PPFour", 4)]
	[InlineData (5, "PPFive", 5)]
	[InlineData (6, "PPSix", 6)]
	[InlineData (7, "PPSeven", 7)]
	[InlineData (8, "PPEight", 8)]
	[InlineData (9, "PPNine", 9)]
	[InlineData (10, "PPTen", 10)]
	[InlineData (11, "PPEleven", 11)]
	[InlineData (12, "PPTwelve", 12)]
	public void CatchingEveryThiefStoresTheScenesProgressAndTurnsTheCamera (int scene, string key, int value) {
		GamePlay play = Lion (scene);
		CatchAll ();
		Assert.Equal (value, PlayerPrefs.GetInt (key));
		Frame ();
		// On the next frame the camera switches to circling the lion.
		Assert.True (play.LionMainCamera.GetComponent<CAMRotateArroundLion> ().enabled);
	}

	/// <summary>
	/// Rows give the scene and its delay from the last catch to the success panel. The panel is
	/// checked hidden 0.2 s before the delay and shown 0.2 s after it.
	/// </summary>
	[Theory]
	[InlineData (9, 5f)]
	[InlineData (10, 3f)]
	public void SuccessPanelShowsAfterTheScenesDelay (int scene, float delay) {
		GamePlay play = Lion (scene);
		CatchAll ();
		Run (delay - 0.2f);
		Assert.False (play.Panels [3].activeSelf);
		Run (0.4f);
		Assert.Equal (new[] { false, false, false, true }, Shown (play));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ButtonsPauseResumeRestartAndLoadScenes () {
		GamePlay play = Lion (3);
		play.PauseButton ();
		Assert.Equal (0, Time.timeScale);
		Assert.False (play.LeftJoyStick.activeSelf);
		Assert.Equal (new[] { false, true, false, false }, Shown (play));
		play.ResumeButton ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (play.LeftJoyStick.activeSelf);
		Assert.Equal (new[] { true, false, false, false }, Shown (play));
		play.RateButton ();
		// The rate button's OpenURL only writes to the log here.
		Assert.Contains ("OpenURL", log.ToString ());
		play.NextButton ();
		Frame ();
		// Next from the scene loaded by Lion (3) loads build index 4.
		Assert.Equal (4, Application.loadedLevel);
		play = Get<GamePlay> ();
		play.PauseButton ();
		// Restarting while paused reloads index 4 with a new GamePlay, and time runs again.
		play.RestartButton ();
		Frame ();
		Assert.Equal (4, Application.loadedLevel);
		Assert.NotSame (play, Get<GamePlay> ());
		Assert.Equal (1, Time.timeScale);
		Get<GamePlay> ().MainmenuButton ();
		Frame ();
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void JoystickSetsSpeedAndClipAndTheAttackButtonBitesThenIdles () {
		Lion (1);
		LionControl lion = Get<LionControl> ();
		ETCJoystick stick = lion.JoyStick.GetComponent<ETCJoystick> ();
		Animation anim = lion.GetComponent<Animation> ();
		// Up runs at speed 10, down walks at 5, left keeps 5, right walks at 4, and releasing
		// stops at 0 with idle.
		lion.JoyStickMoveUP ();
		Assert.Equal (10, stick.axisY.speed);
		Assert.True (anim.IsPlaying ("run"));
		lion.JoyStickMoveDown ();
		Assert.Equal (5, stick.axisY.speed);
		Assert.True (anim.IsPlaying ("walk"));
		lion.JoyStickMoveLeft ();
		Assert.Equal (5, stick.axisY.speed);
		lion.JoyStickMoveRight ();
		Assert.Equal (4, stick.axisY.speed);
		Assert.True (anim.IsPlaying ("walk"));
		lion.JoyStickPressedEnd ();
		Assert.Equal (0, stick.axisY.speed);
		Assert.True (anim.IsPlaying ("idle"));
		lion.AttackButton ();
		// The attack bite lasts between 1.9 and 2.1 s, then the lion idles.
		Assert.True (anim.IsPlaying ("bite"));
		Run (1.9f);
		Assert.True (anim.IsPlaying ("bite"));
		Run (0.2f);
		Assert.True (anim.IsPlaying ("idle"));
	}

	[Fact]
	public void ThievesTakeRandomWaypointsAndFollowTheirAIsMemory () {
		Lion (1);
		Refrences refs = Get<Refrences> ();
		Assert.Equal (6, refs.RunningPoints.Length);
		Assert.Equal (4, refs.AnimalRunningPoints.Length);
		Assert.Equal (3, refs.JetSkiMovePoints.Length);
		// The running points are in the array, not under the parent, once the scene has started.
		Assert.Equal (0, refs.RunningPointsParent.childCount);
		RandomTargetSelection route = Get<RandomTargetSelection> ();
		WorkingMemory memory = route.GetComponent<AIRig> ().AI.WorkingMemory;
		GameObject waypoint = memory.GetItem<GameObject> ("TargetRun");
		Assert.Contains (waypoint, refs.RunningPoints);
		// Once the memory entry is cleared and the thief's parent stands on the old waypoint, the
		// next frame picks another running point.
		memory.SetItem<GameObject> ("TargetRun", null);
		route.transform.parent.position = waypoint.transform.position;
		Frame ();
		Assert.Contains (memory.GetItem<GameObject> ("TargetRun"), refs.RunningPoints);
		Assert.Same (route.animatorcontrollerwalk, route.animator.runtimeAnimatorController);
		// Setting "run" in the AI memory switches the thief to the run controller on the next
		// frame.
		memory.SetItem ("run", true);
		Frame ();
		Assert.Same (route.animatorcontrollerRun, route.animator.runtimeAnimatorController);
		// Touching the lion sets the flag, and an OnTriggerExit with the lion's collider clears
		// it.
		Touch (route.gameObject, Lion ());
		Assert.True (route.DontRunChildTrigger);
		route.gameObject.SendMessage ("OnTriggerExit", Lion ().GetComponent<Collider> ());
		Assert.False (route.DontRunChildTrigger);
	}

	[Fact]
	public void CamerasFollowTheLionThenTurnAroundItForThreeSecondsAndFollowAgain () {
		GamePlay play = Lion (11);
		Transform camera = play.LionMainCamera.transform;
		Transform lion = Lion ().transform;
		Vector3 offset = camera.position - lion.position;
		lion.position = lion.position + new Vector3 (3, 0, 4);
		Frame ();
		// In follow mode the camera keeps its offset to the lion after the lion moves.
		Assert.True (Vector3.Distance (offset, camera.position - lion.position) < 0.001f);
		play.CamerarotateFunction ();
		Assert.False (play.LionMainCamera.GetComponent<CamFollowLion> ().enabled);
		Assert.False (play.LeftJoyStick.activeSelf);
		// While circling, the camera keeps its distance to the lion, moves more than 1 unit in 1 s
		// and faces the lion.
		float radius = Vector3.Distance (camera.position, lion.position);
		Vector3 before = camera.position;
		Run (1f);
		Assert.InRange (Vector3.Distance (camera.position, lion.position), radius - 0.01f, radius + 0.01f);
		Assert.True (Vector3.Distance (before, camera.position) > 1);
		Assert.True (Vector3.Distance (camera.rotation * Vector3.forward, (lion.position - camera.position).normalized) < 0.001f);
		Assert.True (play.LionMainCamera.GetComponent<CAMRotateArroundLion> ().enabled);
		Run (2.1f);
		// The circling ends between 3 and 3.1 s, and follow mode resumes.
		Assert.False (play.LionMainCamera.GetComponent<CAMRotateArroundLion> ().enabled);
		Assert.True (play.LionMainCamera.GetComponent<CamFollowLion> ().enabled);
	}
}
