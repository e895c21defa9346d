/*
 * Builds each scene of the build list in code. It puts the game's scripts on named and tagged
 * objects and fills the fields those scripts read, so the stub engine can run them as if Unity had
 * loaded them from scene files. Register maps build indices to builder methods, and the engine
 * calls a builder once a queued load has cleared the old scene's objects. Small helpers make plain
 * objects, child colliders, labels, buttons and lists of children. The host calls Strike between
 * frames to stage one hit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes from the real scripts, as Unity would load them from their scene
/// files: only what the scripts find by name or tag, or read from a field set in the inspector.
/// No art: sprites are blank placeholders.
/// </summary>
public static class Scenes {

	/// <summary>The build list: 0 MainMenu, 1 PlayerSelection, 3 to 12 the fight levels.</summary>
	public static void Register () {
		// Index 2 is never registered, so LoadScene (2) throws here. Levels 3 to 12 all share the
		// Fight builder, which reads its level from the build index.
		SceneManager.AddScene (0, "MainMenu", MainMenu);
		SceneManager.AddScene (1, "PlayerSelection", PlayerSelection);
		for (int level = 3; level <= 12; level++) {
			SceneManager.AddScene (level, "Level" + level, Fight);
		}
	}

	/// <summary>
	/// The position is a world position. An object made inactive here is skipped by
	/// GameObject.Find, so scripts reach it only through a field that a builder sets.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, bool active = true) {
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are an offset from the parent when one
	/// is given and a world position when it is not. The caller gets the Collider back to size it
	/// or to add scripts to its object.
	/// </summary>
	static Collider Box (string name, float x, float y, float z, string tag = "Untagged", GameObject parent = null) {
		var o = new GameObject (name);
		o.tag = tag;
		o.transform.parent = parent ? parent.transform : null;
		o.transform.localPosition = new Vector3 (x, y, z);
		return o.AddComponent<Collider> ();
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	static Button UIButton (string name) {
		var o = new GameObject (name);
		o.AddComponent<Image> ().sprite = new Sprite { name = name };
		return o.AddComponent<Button> ();
	}

	/// <summary>
	/// Children are named by index: Objs ("UOR", 3) gives UOR0, UOR1 and UOR2. When a parent is
	/// given, deactivating it hides every child from Find.
	/// </summary>
	static GameObject[] Objs (string name, int count, GameObject parent = null) {
		var list = new GameObject[count];
		for (int i = 0; i < count; i++) {
			list[i] = Obj (name + i);
			list[i].transform.parent = parent ? parent.transform : null;
		}
		return list;
	}

	/// <summary>
	/// Camera.main returns the first active, enabled camera with this tag, so every scene builder
	/// calls this once.
	/// </summary>
	static GameObject MainCamera () {
		var cam = Obj ("Main Camera", 0, 3, -8);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<cammm> ();
		return cam;
	}

	static void MainMenu () {
		MainCamera ();
		var menu = Obj ("MainMenu");
		var manager = menu.AddComponent<MainMenuManagerScript> ();
		// The loading image and the yes/no panel start inactive and can only be reached through
		// these fields.
		manager.loadingImage = Obj ("LoadingImage", active: false).AddComponent<Image> ();
		manager.YesNoPanel = Obj ("YesNoPanel", active: false);
		manager.QuitButton = UIButton ("QuitButton").gameObject;
		menu.AddComponent<UnityAdsScript> ();
		menu.AddComponent<ApplicationManager> ();
		Obj ("MenuWindow").AddComponent<TiltWindow> ();
		Obj ("OuterCircle").AddComponent<rotateOuterCircle> ();
		Obj ("SettingsPanel").AddComponent<ActiveStateToggler> ();
		Label ("SliderValueText").gameObject.AddComponent<ShowSliderValue> ();

		// The entrance show: the gate's ray looks toward -Z, where the robots walk in along +Z.
		var gate = Box ("Gate", 0, 0, 0);
		gate.size = new Vector3 (2, 2, 1);
		var door = gate.gameObject.AddComponent<RayCastOnDoor> ();
		door.OptimusPt = Obj ("OptimusPt", 3, 0, 5).transform;
		door.SWPt = Obj ("SWPt", 5, 0, 5).transform;
		door.MiragePt = Obj ("MiragePt", 7, 0, 5).transform;
		door.BublePt = Obj ("BublePt", 9, 0, 5).transform;
		door.UpperGate = Obj ("UpperGate", 0, 3, 0);
		door.UpperGate.AddComponent<Animator> ();
		door.Door = Obj ("Door", 0, 0, 0.6f);
		door.entryDoor = Obj ("EntryDoor", 0, 0, -0.6f);
		door.mypart = Obj ("mypart");
		// The loop index sets the walk-in queue: z = -2 - 2i puts B at -2, C at -4, D at -6 and A
		// last at -8. Each robot gets its own EntryWalkRobo and starts in EntryWalk.
		string[] tags = { "B", "C", "D", "A" };
		for (int i = 0; i < tags.Length; i++) {
			var robo = Box ("Robo_" + tags[i], 0, 0, -2 - 2 * i, tags[i]).gameObject;
			var anim = robo.AddComponent<Animator> ();
			anim.AddBehaviour ("Base Layer.EntryWalk", new EntryWalkRobo ());
			anim.Play ("Base Layer.EntryWalk");
			if (tags[i] == "A") door.Robo_A = robo;
		}
		// Beside the ray, on A's way.
		Box ("PromoTrigger", 0.9f, 0, -3).gameObject.AddComponent<promocol_Script> ();
		Obj ("GateWatcher", 0, 2, 3).AddComponent<lookatGateScript> ().LookatPt = Obj ("LookatPt", 5, 2, 3).transform;
		Box ("BHC", 10, 0, -10).gameObject.AddComponent<BHC> ();
	}

	static void PlayerSelection () {
		MainCamera ();
		var menu = Obj ("SelectionMenu").AddComponent<SelectionMenu> ();
		menu.SpecParentPenal = Obj ("SpecParentPenal");
		menu.SpecsPenal = Objs ("SpecsPenal", 3);
		menu.OppoPanel = Obj ("OppoPanel", active: false);
		menu.PlayerPanel = Obj ("PlayerPanel");
		menu.oppBackBtn = UIButton ("oppBackBtn");
		menu.Backbtn = UIButton ("Backbtn").gameObject;
		menu.Nextbtn = UIButton ("Nextbtn").gameObject;
		menu.MyRobot = Obj ("MyRobot");
		menu.OppParent = Obj ("OppParent");
		// The three opponent robots are children of OppParent, so hiding OppParent hides them all.
		menu.OppRobo = Objs ("OppRobo", 3, menu.OppParent);
		menu.LevelsPanel = Objs ("LevelsPanel", 3);
		menu.LevelsParent = Obj ("LevelsParent");
		menu.BuyCoinsObjSW = Obj ("BuyCoinsObjSW");
		menu.BuyCoinsObjMirage = Obj ("BuyCoinsObjMirage", active: false);
		menu.BuyBtn = UIButton ("BuyBtn").gameObject;
		menu.COINS = Label ("COINS");
		menu.UOR = Objs ("UOR", 3);
		menu.USWR = Objs ("USWR", 4);
		menu.UMR = Objs ("UMR", 3);
		menu.LoadingImage = Obj ("LoadingImage");
		menu.OppBGLight = Obj ("OppBGLight").AddComponent<Light> ();
		menu.SWNotEnoughCashText = Label ("SWNotEnoughCashText");
		menu.MirageNotEnoughCashText = Label ("MirageNotEnoughCashText");
		menu.SuccessfullyUnlocked = Label ("SuccessfullyUnlocked");

		var slider = Obj ("LevelSlider").AddComponent<sliderscript> ();
		slider.A = UIButton ("LevelA");
		slider.B = UIButton ("LevelB");
		slider.C = UIButton ("LevelC");
		slider.levelNo = Label ("levelNo");
		slider.LevelThumbnails = new List<Image> ();
		// Ten thumbnails, one for each fight level from 3 to 12 registered above.
		for (int i = 0; i < 10; i++) {
			slider.LevelThumbnails.Add (UIButton ("Thumbnail" + i).image);
		}
	}

	/// <summary>One builder for levels 3 to 12: the level is the build index.</summary>
	static void Fight () {
		Obj ("LevelManager").AddComponent<LevelManager> ();

		// A faces +Z, B faces -Z; A stands in range of B's leg sweep (3.3 to 4.1).
		var roboA = Obj ("Robo_A", -1.94f, 0, 0.5f);
		roboA.tag = "Robo_ACol";
		var animA = roboA.AddComponent<Animator> ();
		roboA.AddComponent<Rigidbody> ();
		roboA.AddComponent<lookAt> ();
		// WalkBwdScript is tied only to ReadyIdle_A, so it runs only while A is in that state,
		// which Strike returns A to after each punch.
		animA.AddBehaviour ("Base Layer.ReadyIdle_A", new WalkBwdScript ());
		animA.Play ("Base Layer.ReadyIdle_A");
		// A at z 0.5 and B at z 4.2 share x -1.94, so they start 3.7 apart.
		var roboB = Obj ("Robo_B", -1.94f, 0, 4.2f);
		roboB.tag = "Robo_BCol";
		roboB.transform.rotation = Quaternion.Euler (0, 180, 0);
		var animB = roboB.AddComponent<Animator> ();
		animB.Play ("Base Layer.ReadyIdle");
		roboB.AddComponent<lookatMe_B> ();

		// Bodies sit on their robot's origin and hands 0.6 ahead of it. Both hand scripts get both
		// animators.
		Box ("A_Body", 0, 0, 0, "ABC", roboA);
		var handA = Box ("A_RightHand", 0, 0, 0.6f, "Untagged", roboA).gameObject.AddComponent<ARHC> ();
		handA.Anim_A = animA;
		handA.Anim_B = animB;
		Box ("B_Body", 0, 0, 0, "BBC ", roboB);
		var handB = Box ("B_RightHand", 0, 0, 0.6f, "Untagged", roboB).gameObject.AddComponent<BRHC> ();
		handB.Anim_A = animA;
		handB.Anim_B = animB;

		foreach (var name in new[] { "COINStxt", "FlipKickTxt", "LegSweepTxt", "SuperPunchTxt", "SuperKickTxt", "coins Text" }) {
			Label (name);
		}
		foreach (var name in new[] { "WildFire", "WildFire 1", "WildFire FK" }) {
			Obj (name).AddComponent<ParticleSystem> ();
		}

		var manager = Obj ("scriptManager").AddComponent<scriptManager> ();
		manager.PauseButton = UIButton ("PauseButton");
		manager.playTexture = new Sprite { name = "play" };
		manager.pauseTexture = new Sprite { name = "pause" };
		manager.superKick = UIButton ("superKick");
		manager.flipKick = UIButton ("flipKick");
		manager.LegSweep = UIButton ("LegSweep");
		manager.JabCross = UIButton ("JabCross");
		manager.Cam_Rot_Button = UIButton ("Cam_Rot_Button");
		manager.Defend = UIButton ("Defend");
		manager.R_Punch_A = UIButton ("R_Punch_A");
		manager.Proceed = UIButton ("Proceed");
		manager.Retreat = UIButton ("Retreat");
		manager.Kick = UIButton ("Kick");
		manager.Combo = UIButton ("Combo");
		// The win and defeat panels each carry a MainMenuManagerScript, so the host can press Menu
		// from a panel; Program calls MainMenu on WinPanel's.
		manager.WinPanel = Obj ("WinPanel");
		manager.WinPanel.AddComponent<MainMenuManagerScript> ();
		manager.DefeatPanel = Obj ("DefeatPanel");
		manager.DefeatPanel.AddComponent<MainMenuManagerScript> ();
		manager.B_Health_slider = Obj ("B_Health_slider").AddComponent<Slider> ();
		manager.A_Health_slider = Obj ("A_Health_slider").AddComponent<Slider> ();

		// Track_point is the target of both camera scripts. With the circling script disabled,
		// only SceneOneSmoothCam moves the camera until something enables it.
		var track = Obj ("Track_point").AddComponent<Track_point> ().transform;
		var cam = MainCamera ();
		cam.AddComponent<SceneOneSmoothCam> ().target = track;
		var circle = cam.AddComponent<Main_L1_CircleAround> ();
		circle.target = track;
		circle.enabled = false;

		var music = Obj ("SoundManager");
		music.AddComponent<AudioSource> ();
		music.AddComponent<SoundManager> ();
		var sounds = Obj ("PunchesSoundManager");
		sounds.AddComponent<AudioSource> ();
		sounds.AddComponent<PunchesSoundManager> ();
		Obj ("LastKickAudioSource").AddComponent<AudioSource> ();
	}

	/// <summary>
	/// The host's part in a fight, as Unity's animator and physics would do it: the attacker plays
	/// the state that its parameter asks for and its striking collider is brought onto the target
	/// for a frame; then both go back.
	/// </summary>
	public static void Strike (string attacker, string state, string hand, string target, string idle) {
		// Find sees only active objects. A name that is missing or inactive gives null, and the
		// next line then throws.
		var anim = GameObject.Find (attacker).GetComponent<Animator> ();
		var striker = GameObject.Find (hand).transform;
		// The hand's resting offset is kept so that it can be put back after the hit.
		var rest = striker.localPosition;
		// Play sets the state at once, so during the next frame's physics step the trigger
		// handlers already read the attack state from GetCurrentAnimatorStateInfo.
		anim.Play (state);
		striker.position = GameObject.Find (target).transform.position;
		// In this frame the physics step sends OnTriggerEnter to the hand and the body. That
		// happens only while Time.timeScale > 0, because a paused game skips physics and the punch
		// lands nowhere.
		Engine.Run ();
		// With the hand back and the idle state playing, the next frame finds the pair apart and
		// sends OnTriggerExit, so a later Strike can enter again.
		striker.localPosition = rest;
		anim.Play (idle);
		Engine.Run ();
	}
}
