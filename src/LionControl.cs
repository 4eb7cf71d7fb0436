/*
 * Drives the lion's legacy Animation clips from joystick events and handles a catch signalled
 * through the static TargetScript.CaughtEnemy flag. Each move method sets the joystick's Y-axis
 * speed and picks a clip: up runs at 10, down and left walk at 5, right walks at 4, and release
 * stops at 0 with idle.
 */
using UnityEngine;
using System.Collections;

public class LionControl : MonoBehaviour {

	public AnimationClip idle;
	public AnimationClip walk;
	public AnimationClip run;
	public AnimationClip bite;

	public GameObject JoyStick;

	void Start () {
	
		
	}

	void Update () {

		// The catch is taken here once, so the bite and both coroutines start once per catch, and
		// input comes back 3.5 seconds after it.
		if (TargetScript.CaughtEnemy ==true) {
			
			TargetScript.CaughtEnemy =false;
			JoyStick.GetComponent<ETCJoystick>().axisY.enable = false;
			JoyStick.GetComponent<ETCJoystick>().axisX.enable = false;


			gameObject.GetComponent<Animation>().Play(bite.name);
			
			// At 2 seconds the bite ends in idle with speed 0 and the flag is cleared again. Input
			// returns at 3.5 seconds, so the lion stays stopped for the last 1.5 seconds.
			StartCoroutine(waitforAttackAnimationPlay());
			
			StartCoroutine(waitforJoyStickenable());
			
		}

			
	}

	public void JoyStickMoveUP() {

		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 10;

		gameObject.GetComponent<Animation>().Play(run.name);
	}
	
	public void JoyStickMoveDown() {
		
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 5;
		
		gameObject.GetComponent<Animation>().Play(walk.name);
	}


	public void JoyStickMoveLeft() {
		
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 5;
		
		gameObject.GetComponent<Animation>().Play(walk.name);
	}

	public void JoyStickMoveRight() {
		
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 4;
		
		gameObject.GetComponent<Animation>().Play(walk.name);
	}

	public void JoyStickPressedEnd() {
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 0;
		gameObject.GetComponent<Animation>().Play(idle.name);
	}
	/// <summary>
	/// Plays the bite and returns to idle after 2 seconds, without disabling input or touching the
	/// catch flag.
	/// </summary>
	public void AttackButton() {
		

		gameObject.GetComponent<Animation>().Play(bite.name);


		StartCoroutine(waitforIdleAnimationPlayAfterjump());

	}

	IEnumerator waitforIdleAnimationPlayAfterjump() {

		yield return new WaitForSeconds(2);

		gameObject.GetComponent<Animation>().Play(idle.name);
		
	}

	IEnumerator waitforAttackAnimationPlay() {
		
		yield return new WaitForSeconds(2);
		
		JoyStickPressedEnd();
		
		TargetScript.CaughtEnemy  =false;
		
	}
	IEnumerator waitforJoyStickenable() {

		yield return new WaitForSeconds(3.5f);

		JoyStick.GetComponent<ETCJoystick>().axisY.enable = true;
		JoyStick.GetComponent<ETCJoystick>().axisX.enable = true;
		
	}
	

}
