/*
 * Checks the menu scene, build index 0, along with the menu handlers on the fight scene's panels
 * and the selection menu's ad button. It covers loading, quitting, ads, links, the tilting and
 * turning widgets and the entrance show at the gate. Quitting is read from the static
 * Application.HasQuit, which the test resets itself after each quit. Opened links are read from
 * console output captured by Game.Output.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests {
	static MainMenuManagerScript Menu => Game.Get<MainMenuManagerScript> ("MainMenu");

	[Fact]
	public void PlayShowsTheLoadingImageAndLoadsPlayerSelection () {
		Game.Load (0);
		var loading = Menu.loadingImage.gameObject;
		Menu.SelectPlayerScene ();
		Assert.True (loading.activeSelf);
		Engine.Run ();
		Assert.Equal ("PlayerSelection", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void QuitAsksForConfirmationThenEndsTheRun () {
		Game.Load (0);
		int shown = Advertisement.shownCount;
		// Asking to quit shows an ad and puts the confirmation panel in place of the quit button;
		// No swaps them back.
		Menu.YesNoFunc ();
		Assert.Equal (shown + 1, Advertisement.shownCount);
		Assert.True (Menu.YesNoPanel.activeSelf);
		Assert.False (Menu.QuitButton.activeSelf);
		Menu.No ();
		Assert.False (Menu.YesNoPanel.activeSelf);
		Assert.True (Menu.QuitButton.activeSelf);
		Application.HasQuit = false;
		Menu.QuitGame ();
		Assert.True (Application.HasQuit);
		Application.HasQuit = false;
		Game.Get<ApplicationManager> ("MainMenu").Quit ();
		Assert.True (Application.HasQuit);
		Application.HasQuit = false;
	}

	[Fact]
	public void TheMenuButtonOfAPausedFightGoesBackToTheMenuAtFullSpeed () {
		Game.Load (3);
		var fight = Game.Get<scriptManager> ("scriptManager");
		// MainMenu is called while paused at time scale 0; two frames later the menu scene is
		// active and the time scale is back at 1.
		fight.Pause ();
		Advertisement.Initialize ("test", true);
		int shown = Advertisement.shownCount;
		fight.DefeatPanel.GetComponent<MainMenuManagerScript> ().MainMenu ();
		Assert.Equal (shown + 1, Advertisement.shownCount);
		Engine.Run (2);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LinksOpenTheirAddress () {
		Game.Load (3);
		var fight = Game.Get<scriptManager> ("scriptManager");
		var panel = fight.WinPanel.GetComponent<MainMenuManagerScript> ();
		string output = Game.Output (() => {
			panel.RateUs ("https://store.example/rate");
			panel.Privpolicy ("https://site.example/privacy");
			fight.OpenCarURL ("https://site.example/car");
		});
		Assert.Contains ("https://store.example/rate", output);
		Assert.Contains ("https://site.example/privacy", output);
		Assert.Contains ("https://site.example/car", output);
	}

	[Fact]
	public void AdsShowOnlyOnceUnityAdsScriptHasInitializedThem () {
		// Game.Load leaves ads uninitialized, so the selection scene's ShowAd must not add to the
		// count; after scene 0 loads, the menu's ShowAd does.
		Game.Load (1);
		int shown = Advertisement.shownCount;
		Game.Get<SelectionMenu> ("SelectionMenu").ShowAd ();
		Assert.Equal (shown, Advertisement.shownCount);
		Game.Load (0);
		Menu.ShowAd ();
		Assert.Equal (shown + 1, Advertisement.shownCount);
	}

	[Fact]
	public void MenuWidgetsTiltTurnToggleAndLabel () {
		Game.Load (0);
		var window = GameObject.Find ("MenuWindow").transform;
		var ring = GameObject.Find ("OuterCircle").transform;
		// The pointer is held at the right edge for 200 frames so the window reaches full tilt,
		// then put back because Input is shared with later tests.
		Input.mousePosition = new Vector3 (Screen.width, Screen.height / 2f, 0);
		Engine.Run (200);
		Input.mousePosition = Vector3.zero;
		// The full range, 5 degrees, at the screen's right edge.
		Assert.Equal (System.Math.Sin (5 * Mathf.Deg2Rad), window.forward.x, 3);
		var before = ring.rotation;
		Engine.Run ();
		// A quaternion's w is the cosine of half its angle, so cos 2.5 degrees means the ring
		// turns 5 degrees in one frame.
		Assert.Equal (System.Math.Cos (2.5 * Mathf.Deg2Rad), (Quaternion.Inverse (before) * ring.rotation).w, 5);
		var panel = GameObject.Find ("SettingsPanel").GetComponent<ActiveStateToggler> ();
		panel.ToggleActive ();
		Assert.False (panel.gameObject.activeSelf);
		panel.ToggleActive ();
		Assert.True (panel.gameObject.activeSelf);
		var label = Game.Get<ShowSliderValue> ("SliderValueText");
		// 0.456 shows as 46%, rounded to a whole percent.
		label.UpdateLabel (0.456f);
		Assert.Equal ("46%", label.GetComponent<UnityEngine.UI.Text> ().text);
	}

	[Fact]
	public void TheEntranceShowBringsEachRobotToItsPointAndClosesTheGate () {
		Game.Load (0);
		var show = Game.Get<RayCastOnDoor> ("Gate");
		var door = show.Door.transform;
		var gate = show.UpperGate.transform;
		float shut = door.position.x;
		Assert.False (show.Robo_A.activeSelf);
		Game.RunUntil (() => show.Robo_A.activeSelf, 100);
		Assert.True (show.mypart.activeSelf);
		// The door slides open while B, C or D is in the ray.
		Assert.True (door.position.x > shut);
		// Each robot, found by tag, must raise its OP flag within 600 frames and stand at its
		// point.
		foreach (var (tag, point) in new[] { ("B", show.OptimusPt), ("C", show.SWPt), ("D", show.MiragePt), ("A", show.BublePt) }) {
			var robo = GameObject.FindWithTag (tag);
			Game.RunUntil (() => robo.GetComponent<Animator> ().GetBool ("OP"), 600);
			Game.Near (point.position, robo.transform.position);
		}
		Assert.True (RayCastOnDoor.AretheyIn);
		Assert.True (show.Robo_A.GetComponent<Animator> ().GetBool ("Jump"));
		Assert.True (show.UpperGate.GetComponent<Animator> ().GetBool ("OP"));
		float open = door.position.x, raised = gate.position.y;
		// Once all are in, the door slides back 3 units in x over 15 frames, the upper gate moves
		// and GateWatcher faces +x.
		Engine.Run (15);
		Assert.Equal (open - 3f, door.position.x, 3);
		Assert.NotEqual (raised, gate.position.y);
		Game.Near (Vector3.right, GameObject.Find ("GateWatcher").transform.forward);

		var probe = new GameObject ("Probe");
		// The probe's tag, trailing space included, appears in the printed line once its box
		// overlaps BHC's on the next frame.
		probe.tag = "BHC ";
		probe.AddComponent<Collider> ();
		probe.transform.position = GameObject.Find ("BHC").transform.position;
		Assert.Contains ("from BHC : BHC ", Game.Output (() => Engine.Run ()));
	}
}
