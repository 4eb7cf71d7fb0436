/*
 * Runs a gun-picker menu. GunNext and GunPrevious move curentgun between 1 and totalgun and call
 * gunlselections, which shows one of four gun models and saves the pick under "Gunslect". Guns 2
 * to 4 are checked against unlock prefs, which switches between the play button and the locked
 * play button with a lock image and message. The lock-panel functions open and close an overlay,
 * and GamePlayScene loads gameplay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunSlection : MonoBehaviour
{

	/// <summary>
	/// Must hold at least four objects, because the selector indexes 0 to 3 directly.
	/// </summary>
	public GameObject[] Guns;
	int totalgun = 4;
	/// <summary>
	/// One-based index of the gun on display, shared by GunNext and GunPrevious.
	/// </summary>
	int curentgun = 1;
	public GameObject GunLockImage;
	public GameObject playbtn;
	public GameObject LockPanel;
	public GameObject LockPlayBtn;
	public GameObject HideBtnLockPnl;
	public GameObject loadingpnl;
	public Text Guninfo;


	void Start ()
	{
		loadingpnl.SetActive (false);
		LockPanel.SetActive (false);
		HideBtnLockPnl.SetActive (    false);
	}

	public void gunlselections (int GunNum)
	{
		// Values outside 1 to 4 match no case, so nothing changes and nothing is saved.
		switch (GunNum) {
		case 1: 
			{
				Guns [0].SetActive (true);
				Guns [1].SetActive (false);
				Guns [2].SetActive (false);
				Guns [3].SetActive (false);
				GunLockImage.SetActive (false);
				PlayerPrefs.SetInt ("Gunslect", 1);
				playbtn.SetActive (true);
				LockPlayBtn.SetActive (false);
			}
			break;
		case 2: 
			{
				Guns [0].SetActive (false);
				Guns [1].SetActive (true);
				Guns [2].SetActive (false);
				Guns [3].SetActive (false);
				// The pick is saved before the unlock check, so a locked gun's number is still
				// stored.
				PlayerPrefs.SetInt ("Gunslect", 2);

				// A missing unlock key reads as 0, which fails this test and shows the locked
				// state.
				if (PlayerPrefs.GetInt ("levelunlock3") == 3) {
					playbtn.SetActive (true);
					LockPlayBtn.SetActive (false);
					GunLockImage.SetActive (false);
				} else {
					GunLockImage.SetActive (true);
					playbtn.SetActive (false);
					LockPlayBtn.SetActive (true);
					Guninfo.text = "Complete First '2' Mission to Unlock";
				}

			}
			break;
		case 3: 
			{
				Guns [0].SetActive (false);
				Guns [1].SetActive (false);
				Guns [2].SetActive (true);
				Guns [3].SetActive (false);
				PlayerPrefs.SetInt ("Gunslect", 3);

				if (PlayerPrefs.GetInt ("levelunlock6") == 1) {
					playbtn.SetActive (true);
					LockPlayBtn.SetActive (false);
					GunLockImage.SetActive (false);
				} else {
					GunLockImage.SetActive (true);
					LockPlayBtn.SetActive (true);
					playbtn.SetActive (false);
					Guninfo.text = "Complete First '5' Mission to Unlock";
				}

			}
			break;
		case 4: 
			{
				Guns [0].SetActive (false);
				Guns [1].SetActive (false);
				Guns [2].SetActive (false);
				Guns [3].SetActive (true);
				PlayerPrefs.SetInt ("Gunslect", 4);

				if (PlayerPrefs.GetInt ("levelunlock9") == 1) {
					playbtn.SetActive (true);
					LockPlayBtn.SetActive (false);
					GunLockImage.SetActive (false);
				} else {
					GunLockImage.SetActive (true);
					playbtn.SetActive (false);
					LockPlayBtn.SetActive (true);
					Guninfo.text = "Complete First '8' Mission to Unlock";
				}
			}
			break;
		}
	}


	public void GunNext ()

	{
		// At the last gun the index is held at totalgun and that gun is selected again; for
		// example, from 3 the index becomes 4, and a further call stays at 4.
		if (curentgun < totalgun) {
			curentgun += 1;
			gunlselections (curentgun);
		} else {
			curentgun = totalgun;
			gunlselections (curentgun);
		}
	}

	public void GunPrevious ()
	{
		// Mirrors GunNext at the lower bound: from 2 the index becomes 1, and at 1 it stays 1.
		if (curentgun > 1) {
			curentgun -= 1;
			Debug.Log (curentgun);
			gunlselections (curentgun);
		} else {
			curentgun = 1;
			gunlselections (curentgun);
		}
	}


	public void GamePlayScene ()
	{
		loadingpnl.SetActive (true);
		PlayerPrefs.SetInt ("FirstTimeRun", 1);
		// Writes the stored level back, or 1 if none exists, so the key is present afterwards.
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level", 1));
		Application.LoadLevel ("GamePlay1");
	}

/////     Lock  Panel   Functiuons

	public void ShowLockPanel ()
	{
		StartCoroutine (PlayBtnShowPanel ());

	}


	/// <summary>
	/// The panel opens at once, and its hide button appears half a second later.
	/// </summary>
	IEnumerator PlayBtnShowPanel ()
	{
		LockPanel.SetActive (true);
		yield     return new WaitForSeconds (.5f);
		HideBtnLockPnl.SetActive (true);

	}

	public void HideLockPanel ()
	{
		LockPanel.SetActive (false);
		HideBtnLockPnl.SetActive (   false);

	}

}
