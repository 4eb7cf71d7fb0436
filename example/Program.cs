// The example: plays the engine's part for a user. It loads the scenes that Scenes.cs builds, runs
// frames, presses the buttons, and delivers the bullet hits and contacts that the bullet kit and the
// physics engine would; everything else is the scripts' own doing. After each step it prints what a
// player would see. The scripts' log goes to standard error.

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	static readonly string[] keys = { "level", "Gunslect", "FirstTimeRun", "guishow", "levelunlock2", "PPOne" };
	static readonly Dictionary<string, int> stored = new Dictionary<string, int> ();

	public static void Main () {
		Scenes.Register ();
		Random.InitState (1);
		Engine.LoadScene (Scenes.MainMenu);
		Engine.Frame ();
		Report ("Main menu");

		GunSlection menu = Object.FindObjectOfType<GunSlection> ();
		menu.GunNext ();
		Report ("Next gun");
		menu.ShowLockPanel ();
		Engine.Run (0.6f);
		Report ("Locked play button");
		menu.HideLockPanel ();
		menu.GunPrevious ();
		Report ("Previous gun");
		menu.GamePlayScene ();
		Engine.Frame ();
		Report ("Play");

		GameManager game = Object.FindObjectOfType<GameManager> ();
		game.FirstStratingGame ();
		Engine.Frame ();
		Report ("Start button");
		foreach (GameObject predator in GameObject.FindGameObjectsWithTag ("Enemy")) {
			for (int shot = 0; shot < 2; shot++) {
				predator.transform.GetComponentInChildren<BulletHitLeg> ().OnHit (new RaycastHit (), null);
			}
		}
		Engine.Frame ();
		Report ("Two shots in each predator's leg");
		Engine.Run (1.2f);
		Report ("A second later");
		game.nextbtn ();
		Engine.Frame ();
		Report ("Next");

		Application.LoadLevel (1);
		Engine.Frame ();
		Report ("Lion level 1");
		Collider lion = GameObject.FindWithTag ("Player").GetComponent<Collider> ();
		GameObject.FindWithTag ("Enemy").SendMessage ("OnTriggerEnter", lion);
		Engine.Frame ();
		Report ("The lion catches the thief");
		Engine.Run (5.5f);
		Report ("Five seconds later");
	}

	static void Report (string step) {
		System.Console.WriteLine ("== " + step + " (scene " + Application.loadedLevel + (Time.timeScale == 0 ? ", time frozen)" : ")"));
		List<string> shown = new List<string> ();
		foreach (GameObject go in Engine.Active ()) {
			Text label = go.GetComponent<Text> ();
			if (label && label.text != "") {
				System.Console.WriteLine ("   " + go.name + ": " + label.text);
			} else if (go.name.EndsWith ("Panel") || go.name.EndsWith ("Button") || go.name.EndsWith ("Image") || go.name.StartsWith ("Gun ")) {
				shown.Add (go.name);
			}
		}
		System.Console.WriteLine ("   shown: " + string.Join (", ", shown));
		foreach (string key in keys) {
			int old;
			stored.TryGetValue (key, out old);
			if (PlayerPrefs.GetInt (key) != old) {
				stored [key] = PlayerPrefs.GetInt (key);
				System.Console.WriteLine ("   stored " + key + " = " + stored [key]);
			}
		}
	}
}
