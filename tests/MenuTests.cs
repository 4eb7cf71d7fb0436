/*
 * Checks the main menu's gun picker, lock panel and Play button, each test on a freshly loaded
 * menu scene. Menu runs one frame before fetching GunSlection so its startup code has run. Tests
 * then call its handlers directly and read active flags and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	static GunSlection Menu () {
		Engine.LoadScene (Scenes.MainMenu);
		Frame ();
		return Get<GunSlection> ();
	}

	/// <summary>
	/// Each object's own active flag in array order, e.g. {false, true, false, false} when the
	/// second gun shows.
	/// </summary>
	static bool[] Shown (GameObject[] objects) {
		return objects.Select (o => o.activeSelf).ToArray ();
	}

	[Fact]
	public void GunPickerStepsClampedAndShowsOnlyTheChosenGun () {
		GunSlection menu = Menu ();
		// Gunslect is stored 1-based: the second gun saves 2.
		menu.GunNext ();
		Assert.Equal (new[] { false, true, false, false }, Shown (menu.Guns));
		Assert.Equal (2, PlayerPrefs.GetInt ("Gunslect"));
		Assert.True (menu.GunLockImage.activeSelf);
		Assert.True (menu.LockPlayBtn.activeSelf);
		Assert.False (menu.playbtn.activeSelf);
		Assert.Equal ("Complete First '2' Mission to Unlock", menu.Guninfo.text);
		// Five steps from gun 2 stop at the fourth and last gun instead of wrapping.
		for (int i = 0; i < 5; i++) {
			menu.GunNext ();
		}
		Assert.Equal (new[] { false, false, false, true }, Shown (menu.Guns));
		// Five steps back likewise stop at the first gun, which is unlocked and brings back Play.
		for (int i = 0; i < 5; i++) {
			menu.GunPrevious ();
		}
		Assert.Equal (new[] { true, false, false, false }, Shown (menu.Guns));
		Assert.Equal (1, PlayerPrefs.GetInt ("Gunslect"));
		Assert.True (menu.playbtn.activeSelf);
		Assert.False (menu.GunLockImage.activeSelf);
	}

	[Theory]
	[InlineData (2, "levelunlock3", 3, 1, "2")]
	[InlineData (3, "levelunlock6", 1, 3, "5")]
	[InlineData (4, "levelunlock9", 1, 3, "8")]
	public void EachGunUnlocksOnlyWithItsKeysValue (int gun, string key, int value, int other, string missions) {
		GunSlection menu = Menu ();
		// Sets the value that must not unlock, e.g. levelunlock6 at 3 keeps gun 3 locked, while 1
		// opens it.
		PlayerPrefs.SetInt (key, other);
		for (int i = 1; i < gun; i++) {
			menu.GunNext ();
		}
		Assert.True (menu.LockPlayBtn.activeSelf);
		Assert.Equal ("Complete First '" + missions + "' Mission to Unlock", menu.Guninfo.text);
		PlayerPrefs.SetInt (key, value);
		// Stepping away and back redisplays the gun with the new key value.
		menu.GunPrevious ();
		menu.GunNext ();
		Assert.True (menu.playbtn.activeSelf);
		Assert.False (menu.LockPlayBtn.activeSelf);
		Assert.False (menu.GunLockImage.activeSelf);
	}

	[Fact]
	public void LockPanelShowsItsHideButtonHalfASecondLater () {
		GunSlection menu = Menu ();
		menu.ShowLockPanel ();
		Assert.True (menu.LockPanel.activeSelf);
		// The button is still off at 0.4 s and on by 0.6 s.
		Run (0.4f);
		Assert.False (menu.HideBtnLockPnl.activeSelf);
		Run (0.2f);
		Assert.True (menu.HideBtnLockPnl.activeSelf);
		menu.HideLockPanel ();
		Assert.False (menu.LockPanel.activeSelf);
		Assert.False (menu.HideBtnLockPnl.activeSelf);
	}

	[Fact]
	public void PlayOpensTheHuntingLevelAtLevelOneOnANewInstall () {
		GunSlection menu = Menu ();
		menu.GamePlayScene ();
		Assert.True (menu.loadingpnl.activeSelf);
		// Play marks the first run at once; the next frame does the scene change.
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTimeRun"));
		Frame ();
		Assert.Equal (Scenes.Hunting, Application.loadedLevel);
		Assert.Equal ("Level:1", Get<GameManager> ().LevelNumber.text);
		Assert.Equal (2, Tagged ("Enemy").Length);
	}

	[Fact]
	public void PlayKeepsAStoredLevel () {
		PlayerPrefs.SetInt ("level", 5);
		Menu ().GamePlayScene ();
		Frame ();
		// The stored level reaches LevelManger.assignlevel and the label.
		Assert.Equal (5, LevelManger.assignlevel);
		Assert.Equal ("Level:5", Get<GameManager> ().LevelNumber.text);
	}
}
