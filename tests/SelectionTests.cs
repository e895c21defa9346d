/*
 * Drives the selection scene, build index 1, through SelectionMenu's buttons and the level slider.
 * It covers browsing opponents, opening and loading levels, buying robots with LevelCashPref cash,
 * rewarded ads and thumbnail paging. Robots after the first are unlocked by the ActiveSW and
 * ActiveMirage prefs, which the tests either set directly or reach by buying.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class SelectionTests {
	static SelectionMenu Menu => Game.Get<SelectionMenu> ("SelectionMenu");
	static int Cash => PlayerPrefs.GetInt ("LevelCashPref");

	[Fact]
	public void BrowsingOpponentsShowsTheirSpecsAndPrice () {
		Game.Load (1, ("LevelCashPref", 250));
		var menu = Menu;
		Assert.Equal ("250$", menu.COINS.text);
		// The first opponent is shown unlocked with no back button; the next two show prices of
		// 6000 and 24000, and the last one hides the next button.
		menu.PlayerSelBtn ();
		Engine.Run ();
		Assert.True (menu.OppoPanel.activeSelf);
		Assert.False (menu.PlayerPanel.activeSelf);
		Assert.True (menu.SpecsPenal[0].activeSelf);
		Assert.Equal ("UNLOCKED", menu.SuccessfullyUnlocked.text);
		Assert.False (menu.Backbtn.activeSelf);
		menu.NextBtn ();
		Engine.Run ();
		Assert.Equal ("6000$", menu.SuccessfullyUnlocked.text);
		menu.NextBtn ();
		Engine.Run ();
		Assert.True (menu.OppRobo[2].activeSelf);
		Assert.False (menu.OppRobo[1].activeSelf);
		Assert.True (menu.SpecsPenal[2].activeSelf);
		Assert.False (menu.SpecsPenal[0].activeSelf);
		Assert.False (menu.Nextbtn.activeSelf);
		Assert.Equal ("24000$", menu.SuccessfullyUnlocked.text);
		// Three backs from index 2 stop at 0 rather than going below it.
		for (int i = 0; i < 3; i++) {
			menu.BackBtn ();
		}
		Assert.Equal (0, SelectionMenu.RoboNo);
		Assert.True (menu.oppBackBtn.gameObject.activeSelf);
		menu.OppBackDown ();
		Assert.True (menu.PlayerPanel.activeSelf);
		Assert.False (menu.OppoPanel.activeSelf);
	}

	[Fact]
	public void LevelsOpenForUnlockedRobotsAndLoadTheChosenLevel () {
		Game.Load (1, ("UOR", 2));
		var menu = Menu;
		// Beaten levels' markers are hidden.
		Assert.False (menu.UOR[1].activeSelf);
		Assert.True (menu.UOR[2].activeSelf);
		menu.PlayerSelBtn ();
		// For a locked robot the level button shows the buy-coins prompt instead of the levels;
		// setting ActiveSW opens that robot's panel.
		menu.OppLevelPanelActive ();
		Assert.True (menu.LevelsParent.activeSelf);
		Assert.True (menu.LevelsPanel[0].activeSelf);
		menu.OPPRoundBackbtn ();
		Assert.False (menu.LevelsParent.activeSelf);
		menu.NextBtn ();
		menu.OppLevelPanelActive ();
		Assert.True (menu.BuyCoinsObjSW.activeSelf);
		Assert.False (menu.LevelsParent.activeSelf);
		PlayerPrefs.SetInt ("ActiveSW", 1);
		menu.OppLevelPanelActive ();
		Assert.True (menu.LevelsPanel[1].activeSelf);
		menu.LoadScene (6);
		Assert.True (menu.LoadingImage.activeSelf);
		Engine.Run ();
		Assert.Equal (6, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void RobotsUnlockAtTheirPriceElseTheStatusSaysLowOnCash () {
		Game.Load (1, ("LevelCashPref", 5999));
		var menu = Menu;
		// 5999 is one short of the 6000 price, so the low-cash text shows; it stays for at least
		// 45 frames and reads the locked status again by 55.
		menu.BuyRobotSWBtn ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ActiveSW"));
		Assert.Equal ("YOU'RE LOW ON CASH", menu.SWNotEnoughCashText.text);
		Engine.Run (45);
		Assert.Equal ("YOU'RE LOW ON CASH", menu.SWNotEnoughCashText.text);
		Engine.Run (10);
		Assert.Equal ("STATUS : LOCKED", menu.SWNotEnoughCashText.text);
		PlayerPrefs.SetInt ("LevelCashPref", 6000);
		menu.BuyRobotSWBtn ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ActiveSW"));
		Assert.Equal (0, Cash);
		Assert.True (menu.LevelsPanel[1].activeSelf);
		// 23999 is one short of the 24000 price, as 30000 leaving 6000 below shows.
		PlayerPrefs.SetInt ("LevelCashPref", 23999);
		menu.BuyRobotMirageBtn ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ActiveMirage"));
		Assert.Equal ("YOU'RE LOW ON CASH", menu.MirageNotEnoughCashText.text);
		PlayerPrefs.SetInt ("LevelCashPref", 30000);
		menu.BuyRobotMirageBtn ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ActiveMirage"));
		Assert.Equal (6000, Cash);
		Assert.True (menu.LevelsPanel[2].activeSelf);
	}

	[Fact]
	public void ARewardedAdWatchedToTheEndPays100 () {
		Game.Load (1);
		var menu = Menu;
		// Before Advertisement.Initialize a rewarded ad pays nothing; after it each ad pays 100,
		// and the one from the level prompt also hides both buy-coins prompts.
		menu.ShowRewardedAd ();
		Assert.Equal (0, Cash);
		Advertisement.Initialize ("test", true);
		menu.ShowRewardedAd ();
		Assert.Equal (100, Cash);
		menu.NextBtn ();
		menu.OppLevelPanelActive ();
		menu.WatchVidPlayerSelection ();
		Assert.Equal (200, Cash);
		Assert.False (menu.BuyCoinsObjSW.activeSelf);
		Assert.False (menu.BuyCoinsObjMirage.activeSelf);
	}

	[Fact]
	public void LevelThumbnailsStepForwardAndBackPastLevelOne () {
		Game.Load (1);
		var slider = Game.Get<sliderscript> ("LevelSlider");
		Sprite Thumbnail (int i) => slider.LevelThumbnails[i].sprite;
		// At level n, A shows thumbnail n-1, B shows n and C shows n+1, taken modulo 10; so level
		// 1 shows C at 2, and level 10 shows A at 9 and C at 1.
		Assert.Equal ("Level#1", slider.levelNo.text);
		Assert.Same (Thumbnail (2), slider.C.image.sprite);
		slider.NextDown ();
		Assert.Equal ("Level#2", slider.levelNo.text);
		Assert.Same (Thumbnail (1), slider.A.image.sprite);
		Assert.Same (Thumbnail (3), slider.C.image.sprite);
		// Three steps back from level 2 pass 1 and 10 and reach 9, where C wraps to thumbnail 0.
		for (int i = 0; i < 3; i++) {
			slider.PreviousDown ();
		}
		Assert.Equal ("Level#9", slider.levelNo.text);
		Assert.Same (Thumbnail (8), slider.A.image.sprite);
		Assert.Same (Thumbnail (9), slider.B.image.sprite);
		Assert.Same (Thumbnail (0), slider.C.image.sprite);
	}

	[Fact]
	public void TheTenthLevelWrapsTheThumbnails () {
		Game.Load (1);
		var slider = Game.Get<sliderscript> ("LevelSlider");
		for (int i = 0; i < 9; i++) {
			slider.NextDown ();
		}
		Assert.Equal ("Level#10", slider.levelNo.text);
		Assert.Same (slider.LevelThumbnails[9].sprite, slider.A.image.sprite);
		Assert.Same (slider.LevelThumbnails[1].sprite, slider.C.image.sprite);
	}
}
