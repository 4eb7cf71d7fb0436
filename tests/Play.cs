using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide engine: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts as a new process would, on the example's scenes, with the scripts' log kept.
public abstract class Play {

	protected readonly StringWriter log = new StringWriter ();

	protected Play () {
		System.Console.SetError (log);
		Engine.Reset ();
		Scenes.Register ();
		UnityEngine.Random.InitState (1);
		TargetScript.CaughtEnemy = false;
		typeof (GameManager).GetField ("gunInfoShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 1);
	}

	protected static T Get<T> () where T : Component {
		return Object.FindObjectOfType<T> ();
	}

	protected static GameObject[] Tagged (string tag) {
		return GameObject.FindGameObjectsWithTag (tag);
	}

	protected static void Frame () {
		Engine.Frame ();
	}

	protected static void Run (float seconds) {
		Engine.Run (seconds);
	}

	// Delivers a contact as the physics engine would: other's collider enters touched's trigger.
	protected static void Touch (GameObject touched, GameObject other) {
		touched.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
	}

	// The hunting level at a stored level, opened from the menu's Play (a first run).
	protected static GameManager Hunt (int level) {
		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("FirstTimeRun", 1);
		Engine.LoadScene (Scenes.Hunting);
		Frame ();
		return Get<GameManager> ();
	}

	protected static GameManager HuntStarted (int level) {
		GameManager game = Hunt (level);
		game.FirstStratingGame ();
		Frame ();
		return game;
	}

	// A hit of the kit's bullet on the predator's leg.
	protected static void Shoot (GameObject predator) {
		predator.transform.GetComponentInChildren<BulletHitLeg> ().OnHit (new RaycastHit (), null);
	}

	protected static GamePlay Lion (int scene) {
		Engine.LoadScene (scene);
		Frame ();
		return Get<GamePlay> ();
	}
}
