/*
 * Runs one scripted play session on the stub engine: it registers the build list, queues scene 0,
 * then alternates Engine.Run with direct calls to the game's button handlers. After each step it
 * prints the active scene's build index and name with a note. Scene loads are queued and finish
 * only at the end of a frame, so each scene change here is followed by a Run before the next
 * lookup by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// Starts the game as Unity would, at scene 0, and takes one short path as a player would.
Scenes.Register ();
SceneManager.LoadScene (0);
Engine.Run (2);
Say ("Main menu shown");
Engine.Run (100);
Say ("Entrance show: B walked in, robot A " + (GameObject.FindWithTag ("A") ? "shown" : "hidden"));

GameObject.Find ("MainMenu").GetComponent<MainMenuManagerScript> ().SelectPlayerScene ();
Engine.Run (2);
Say ("Play pressed");

var selection = GameObject.Find ("SelectionMenu").GetComponent<SelectionMenu> ();
selection.PlayerSelBtn ();
selection.OppLevelPanelActive ();
Say ("First opponent chosen, its levels shown: " + selection.LevelsPanel[0].activeSelf);
selection.LoadScene (3);
Engine.Run (2);
Say ("Fight begins: B's health " + lookatMe_B.health_B);

var manager = GameObject.Find ("scriptManager").GetComponent<scriptManager> ();
for (int i = 0; i < 3; i++) {
	manager.OnRightPunch ();
	// Strike plays A's punch state and lays A's right hand on B's body for one frame, so the hit
	// goes through the physics triggers.
	Scenes.Strike ("Robo_A", "Base Layer.R_punch", "A_RightHand", "B_Body", "Base Layer.ReadyIdle_A");
	manager.OnRightPunchUp ();
	Engine.Run (5);
}
Say ("Three punches landed: B's health " + lookatMe_B.health_B);

manager.Pause ();
Engine.Run ();
Say ("Paused: time scale " + Time.timeScale);
manager.WinPanel.GetComponent<MainMenuManagerScript> ().MainMenu ();
Engine.Run (2);
Say ("Menu pressed: time scale " + Time.timeScale);

GameObject.Find ("MainMenu").GetComponent<ApplicationManager> ().Quit ();
Say ("Quit pressed: the run " + (Application.HasQuit ? "ends" : "goes on"));

static void Say (string step) {
	var scene = SceneManager.GetActiveScene ();
	System.Console.WriteLine ("[" + scene.buildIndex + " " + scene.name + "] " + step);
}
