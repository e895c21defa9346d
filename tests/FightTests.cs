/*
 * Drives the fight scenes, build indices 3 to 12, by calling scriptManager's and lookAt's button
 * handlers and stepping frames with Engine.Run. It then reads Animator flags, the health statics,
 * PlayerPrefs counters, UI activity and audio clips. Each test starts with Game.Load, which clears
 * PlayerPrefs, restores Time.timeScale and runs two frames. Prefs a test needs therefore go in
 * Load's arguments, and statics are set after it. Strikes are staged through Scenes.Strike.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class FightTests {
	static scriptManager Fight => Game.Get<scriptManager> ("scriptManager");
	static Animator AnimA => Game.Get<Animator> ("Robo_A");
	static Animator AnimB => Game.Get<Animator> ("Robo_B");
	static Transform RoboA => GameObject.Find ("Robo_A").transform;
	static Transform RoboB => GameObject.Find ("Robo_B").transform;
	/// <summary>
	/// B's two opening attacks; the tests read either flag being set as the end of B's wait.
	/// </summary>
	static bool BAttacks => AnimB.GetBool ("LegSweep_B") || AnimB.GetBool ("Kick_B");

	/// <summary>
	/// The arguments are the object whose Animator plays, its state, the striking part, the struck
	/// part and the state to return to; PunchB and SuperKickB land Robo_A's moves on B_Body, and
	/// PunchA lands Robo_B's punch on A_Body.
	/// </summary>
	static void PunchB () { Scenes.Strike ("Robo_A", "Base Layer.R_punch", "A_RightHand", "B_Body", "Base Layer.ReadyIdle_A"); }
	static void SuperKickB () { Scenes.Strike ("Robo_A", "Base Layer.SuperKick", "A_RightHand", "B_Body", "Base Layer.ReadyIdle_A"); }
	static void PunchA () { Scenes.Strike ("Robo_B", "Base Layer.R_punch_B", "B_RightHand", "A_Body", "Base Layer.ReadyIdle"); }

	[Fact]
	public void AMatchStartsWithFullHealthAGiftOfMovesAndItsMusic () {
		Game.Load (3);
		Assert.Equal (3, LevelManager.ActiveSceneNo);
		Assert.Equal (100f, lookatMe_B.health_B);
		Assert.Equal (100f, scriptManager.health_A);
		Assert.Equal (100f, Fight.B_Health_slider.value);
		Assert.False (Fight.WinPanel.activeSelf);
		// A new player gets one of each special move on level 3.
		Assert.Equal ("FLIP KICKS : 1", Game.Get<Text> ("FlipKickTxt").text);
		Assert.Equal (1, PlayerPrefs.GetInt ("SuperKicks"));
		Assert.Equal (60f, Camera.main.fieldOfView);
		var music = Game.Get<AudioSource> ("SoundManager");
		Assert.Equal ("GamePlay1", music.clip.name);
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void ProceedAndRetreatMoveAUntilItStandsInFrontOfB () {
		Game.Load (3);
		var buttons = RoboA.GetComponent<lookAt> ();
		float start = RoboA.position.z;
		// Three frames of retreat must lower A's z; proceed then carries A forward until
		// lookAt.stopMoving is set, with the gap to B just under 3.
		buttons.RetreatDown ();
		Engine.Run (3);
		buttons.RetreatUp ();
		Assert.True (RoboA.position.z < start);
		buttons.ProceedDown ();
		Engine.Run (20);
		Assert.True (lookAt.stopMoving);
		Assert.InRange (scriptManager.disAB, 2.9f, 3f);
	}

	[Fact]
	public void PlayerMovesAskForTheirStatesAndSpendTheirStock () {
		Game.Load (3);
		var fight = Fight;
		fight.OnRightPunch ();
		Assert.True (AnimA.GetBool ("punchR"));
		fight.OnRightPunchUp ();
		// With power held, the next punch becomes ComboPunch and spends the single super punch,
		// and the first kick becomes Kick2 and spends the single super kick; the second kick, with
		// that stock at 0 and power still held, falls back to Kick1.
		fight.PowerButtonDown ();
		fight.OnRightPunch ();
		Assert.True (AnimA.GetBool ("ComboPunch"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SuperPunches"));
		fight.OnRightPunchUp ();
		fight.KickDown ();
		Assert.True (AnimA.GetBool ("Kick2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SuperKicks"));
		fight.KickUp ();
		fight.KickDown ();
		Assert.True (AnimA.GetBool ("Kick1"));
		fight.KickUp ();
		fight.PowerButtonUp ();
		fight.JabCrossDown ();
		Assert.True (AnimA.GetBool ("JabCross"));
		fight.JabCrossUp ();
		fight.OnSuperCutPunch_ADown ();
		Assert.True (AnimA.GetBool ("SurpriseUpperCut_A"));
		fight.OnSuperCutPunch_AUp ();

		fight.LegSweepDown ();
		Assert.True (AnimA.GetBool ("LegSweep_A"));
		// The leg sweep's stock is still 1 after 100 frames and 0 after 110, so the charge comes
		// late in the move, not on the press.
		Engine.Run (100);
		Assert.Equal (1, PlayerPrefs.GetInt ("LegSweeps"));
		Engine.Run (10);
		Assert.Equal (0, PlayerPrefs.GetInt ("LegSweeps"));
		fight.LegSweepUp ();

		var follow = Camera.main.GetComponent<SceneOneSmoothCam> ();
		// The flip kick charges the same way, between 140 and 150 frames, and pulls the follow
		// camera out from 5.68 to 7.18 while it lasts.
		fight.flipKickDown ();
		Assert.True (AnimA.GetBool ("FlipKick_A"));
		Assert.Equal (7.18f, follow.distance);
		Engine.Run (140);
		Assert.Equal (1, PlayerPrefs.GetInt ("FlipKicks"));
		Engine.Run (10);
		Assert.Equal (0, PlayerPrefs.GetInt ("FlipKicks"));
		Assert.Equal (5.68f, follow.distance);
		fight.flipKickUp ();
	}

	[Fact]
	public void SpecialButtonsShowOnlyInTheirDistanceBands () {
		Game.Load (3);
		var fight = Fight;
		// Each tuple is a gap along z and whether the flip kick, leg sweep and jab cross buttons
		// show: 6 gives only the flip kick, 3.7 only the sweep, 3.2 the sweep and jab, and 2.5
		// none; with B at full health the super kick stays hidden.
		foreach (var (distance, flip, sweep, jab) in new[] { (6f, true, false, false), (3.7f, false, true, false), (3.2f, false, true, true), (2.5f, false, false, false) }) {
			RoboA.position = RoboB.position - new Vector3 (0, 0, distance);
			Engine.Run ();
			Assert.Equal (flip, fight.flipKick.gameObject.activeSelf);
			Assert.Equal (sweep, fight.LegSweep.gameObject.activeSelf);
			Assert.Equal (jab, fight.JabCross.gameObject.activeSelf);
			Assert.False (fight.superKick.gameObject.activeSelf);
		}
		// Below 21 only the finishing super kick is offered.
		RoboA.position = RoboB.position - new Vector3 (0, 0, 3.2f);
		lookatMe_B.health_B = 20;
		Engine.Run ();
		Assert.True (fight.superKick.gameObject.activeSelf);
		Assert.False (fight.LegSweep.gameObject.activeSelf);
		Assert.False (fight.R_Punch_A.gameObject.activeSelf);
	}

	[Fact]
	public void TheOpponentAttacksAfterItsDelayByDistanceAndWalks () {
		Game.Load (3);
		// Counting the two load frames, B's first attack comes between frames 22 and 37, around
		// the 0.6 second level-3 delay in the next test.
		Engine.Run (20);
		Assert.False (BAttacks);
		Engine.Run (15);
		Assert.True (BAttacks);
		RoboA.position = RoboB.position - new Vector3 (0, 0, 3.1f);
		Engine.Run (40);
		Assert.True (AnimB.GetBool ("R_Punch_B") || AnimB.GetBool ("superInvertedKick_B"));
		float z = RoboB.position.z;
		AnimB.Play ("Base Layer.WalkFwd_B");
		Engine.Run (10);
		Assert.True (RoboB.position.z < z);
		z = RoboB.position.z;
		AnimB.Play ("Base Layer.WalkBwd_B");
		Engine.Run (10);
		Assert.True (RoboB.position.z > z);
	}

	[Fact]
	public void TheOpponentWaitsLessOnHigherLevels () {
		float[] delays = { 0.6f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f, 0.1f, 0.05f, 0.05f, 0.05f };
		for (int level = 3; level <= 12; level++) {
			Game.Load (level);
			// Counting starts at 2 for Game.Load's two frames, and each frame is taken as 0.02
			// seconds. On level 3 the first attack must come at about frame 30 to 32, which is 0.6
			// to 0.65 seconds. The 100-frame cap makes a missing attack fail the range check
			// instead of looping forever.
			int frames = 2;
			for (; !BAttacks && frames < 100; frames++) {
				Engine.Run ();
			}
			Assert.InRange (frames * 0.02f, delays[level - 3], delays[level - 3] + 0.05f);
		}
	}

	[Fact]
	public void StrikesThatLandCostHealth () {
		Game.Load (3);
		// A landed PunchA costs A 3 health, a PunchB costs B 1 and starts its hit reaction, and a
		// SuperKickB at 25 costs 20.
		PunchA ();
		Assert.Equal (97f, scriptManager.health_A);
		PunchB ();
		Assert.Equal (99f, lookatMe_B.health_B);
		Assert.True (AnimB.GetBool ("R_SmashReceive"));
		lookatMe_B.health_B = 25;
		SuperKickB ();
		Assert.Equal (5f, lookatMe_B.health_B);
	}

	[Fact]
	public void TheFinishingSuperKickWinsTheMatchAndPaysOnce () {
		Game.Load (3, ("UOR", 2));
		var fight = Fight;
		scriptManager.health_A = 75;
		lookatMe_B.health_B = 15;
		// One frame lets the scene react to B's low health before the press. The press slows time
		// to 0.45, and 350 frames later it is back at 1, with the reward not paid again in that
		// time.
		Engine.Run ();
		fight.SuperKickDown ();
		Assert.Equal (0.45f, Time.timeScale);
		SuperKickB ();
		Assert.True (fight.WinPanel.activeSelf);
		Assert.Equal (0f, fight.B_Health_slider.value);
		Assert.False (fight.PauseButton.gameObject.activeSelf);
		// Replaying a beaten level keeps the progress.
		Assert.Equal (2, PlayerPrefs.GetInt ("UOR"));
		// 75% of A's health, times 1000, times the level less 2.
		Assert.Equal (750, PlayerPrefs.GetInt ("LevelCashPref"));
		Assert.Equal ("YouWin", Game.Get<AudioSource> ("SoundManager").clip.name);
		Engine.Run (350);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (750, PlayerPrefs.GetInt ("LevelCashPref"));
	}

	[Fact]
	public void AtZeroHealthAIsDefeated () {
		Game.Load (3);
		// Game.Load marks ads uninitialized, so they are initialized here; the defeat must show
		// one within 5 frames.
		Advertisement.Initialize ("test", true);
		int ads = Advertisement.shownCount;
		scriptManager.health_A = 3;
		PunchA ();
		Engine.Run (5);
		Assert.Equal (ads + 1, Advertisement.shownCount);
		Assert.True (Fight.DefeatPanel.activeSelf);
		Assert.True (AnimA.GetBool ("isDead_A"));
		Assert.Equal (0f, Fight.A_Health_slider.value);
		Assert.Equal (0f, AnimA.GetFloat ("health_A"));
		Assert.False (Fight.Kick.gameObject.activeSelf);
		Assert.Equal ("YouLose", Game.Get<AudioSource> ("SoundManager").clip.name);
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelCashPref"));
	}

	[Theory]
	[InlineData (5, "GamePlay1", 80f, "UOR", 3)]
	[InlineData (6, "GamePlay2", 80f, "USWR", 1)]
	[InlineData (12, "GamePlay3", 80f, "UMR", 3)]
	public void EachLevelGroupHasItsMusicViewAndProgressKey (int level, string music, float view, string key, int progress) {
		// Level 3 has a 60 degree view and a flip kick in stock, while these levels expect 80
		// degrees and none. Killing B at half of A's health pays 500 per level above 2, so 2000 on
		// level 6. It also sets the group's progress key to the tabled value.
		Game.Load (level);
		Assert.Equal (music, Game.Get<AudioSource> ("SoundManager").clip.name);
		Assert.Equal (view, Camera.main.fieldOfView);
		Assert.Equal (0, PlayerPrefs.GetInt ("FlipKicks"));
		scriptManager.health_A = 50;
		lookatMe_B.health_B = 0;
		Engine.Run ();
		Assert.Equal (progress, PlayerPrefs.GetInt (key));
		Assert.Equal (500 * (level - 2), PlayerPrefs.GetInt ("LevelCashPref"));
	}

	[Fact]
	public void PauseStopsTimeAndHidesTheControlsUntilResume () {
		Game.Load (3);
		var fight = Fight;
		fight.Pause ();
		Assert.Equal (0f, Time.timeScale);
		Assert.False (fight.Proceed.gameObject.activeSelf);
		Assert.False (fight.R_Punch_A.gameObject.activeSelf);
		fight.Resume ();
		Assert.Equal (1f, Time.timeScale);
		Assert.True (fight.Proceed.gameObject.activeSelf);
		Assert.True (fight.PauseButton.gameObject.activeSelf);
		fight.RingTheBell ();
		Assert.True (AnimA.GetBool ("bell"));
		Assert.True (AnimB.GetBool ("bell"));
	}

	[Fact]
	public void BuyingSpecialMovesSpendsCashInFourPasses () {
		// With 1000 cash the stock reads, in Stock's order, 2 flip kicks, 2 leg sweeps, 2 super
		// punches, 1 super kick and no cash left; the label shows the super kick count.
		Game.Load (4, ("LevelCashPref", 1000));
		Fight.BuyPenalties ();
		Assert.Equal (new[] { 2, 2, 2, 1, 0 }, Stock ());
		Assert.Equal ("SUPER KICK : 1", Game.Get<Text> ("SuperKickTxt").text);
	}

	[Theory]
	[InlineData (99, 0, 0, 0, 0, 99)]
	[InlineData (250, 1, 0, 1, 0, 50)]
	[InlineData (450, 2, 0, 0, 0, 50)]
	public void EachPassBuysOnlyWhatTheCashLeftCovers (int cash, int flip, int sweep, int punch, int kick, int left) {
		// In Stock's order, 99 cash buys nothing, 250 buys one flip kick and one super punch and
		// leaves 50, and 450 buys two flip kicks and leaves 50.
		Game.Load (4, ("LevelCashPref", cash));
		Fight.BuyPenalties ();
		Assert.Equal (new[] { flip, sweep, punch, kick, left }, Stock ());
	}

	static int[] Stock () {
		return new[] { "FlipKicks", "LegSweeps", "SuperPunches", "SuperKicks", "LevelCashPref" }.Select (key => PlayerPrefs.GetInt (key)).ToArray ();
	}

	[Fact]
	public void EachMoveFlagPlaysItsClip () {
		Game.Load (3);
		var soundsA = Game.Get<AudioSource> ("PunchesSoundManager");
		var soundsB = Game.Get<AudioSource> ("LastKickAudioSource");
		// A move's flag plays its clip on the next frame; B's punch sound is raised through the
		// static PlayPunchSound_B rather than a button.
		Fight.JabCrossDown ();
		Engine.Run ();
		Assert.Equal ("Jab Punch", soundsA.clip.name);
		Assert.True (soundsA.isPlaying);
		Fight.JabCrossUp ();
		scriptManager.PlayPunchSound_B = true;
		Engine.Run ();
		Assert.Equal ("Punch_B", soundsB.clip.name);
		Assert.True (soundsB.isPlaying);
	}

	[Fact]
	public void TheCameraFollowsTheFightersAndCirclesThemDuringTheLegSweep () {
		Game.Load (3);
		var track = GameObject.Find ("Track_point").transform;
		var cam = Camera.main;
		// After 250 frames the tracking point must sit 3 units above the fighters' midpoint, and
		// the camera 5.68 behind it along its forward and 1 up, each within Game.Near's 0.05.
		Engine.Run (250);
		Game.Near ((RoboA.position + RoboB.position) / 2 + new Vector3 (0, 3, 0), track.position);
		Game.Near (track.position - track.forward * 5.68f + Vector3.up, cam.transform.position);
		// The leg sweep swaps the follow script for the circling one, which keeps the camera
		// facing the tracking point; 100 frames later the follow script is back.
		Fight.LegSweepDown ();
		Engine.Run (10);
		var circle = cam.GetComponent<Main_L1_CircleAround> ();
		Assert.True (circle.enabled);
		Assert.False (cam.GetComponent<SceneOneSmoothCam> ().enabled);
		Game.Near ((track.position - cam.transform.position).normalized, cam.transform.forward);
		Engine.Run (100);
		Assert.False (circle.enabled);
		Assert.True (cam.GetComponent<SceneOneSmoothCam> ().enabled);
	}
}
