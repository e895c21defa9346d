/*
 * Plays background music in a gameplay scene and switches to a single win or lose clip. Start
 * loads five clips by name from Resources, picks a looping round track from the scene number held
 * by LevelManager, and plays it. Update watches the win and lose flags on scriptManager and
 * changes the clip once per outcome.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	AudioSource MyAudioPlayer;
	private AudioClip OptimusRoundsMusic;
	private AudioClip SWRoundsMusic;
	private AudioClip MirageSoundsMusic;
	private AudioClip WinMusic;
	private AudioClip LoseMusic;
	bool jeetgya,haargya;
	// Use this for initialization
	void Start () {

		MyAudioPlayer = gameObject.GetComponent<AudioSource> ();
		MyAudioPlayer.volume = 0.2f;
		jeetgya = false;
		haargya = false;

		if (MyAudioPlayer)
		{
			Debug.Log ("My Audio Source");
		}

		OptimusRoundsMusic = Resources.Load ("GamePlay1") as AudioClip;
		SWRoundsMusic 		= Resources.Load("GamePlay2") as AudioClip;
		MirageSoundsMusic	= Resources.Load("GamePlay3") as AudioClip;
		WinMusic 			= Resources.Load ("YouWin") as AudioClip;
		LoseMusic 			= Resources.Load ("YouLose") as AudioClip;

		MyAudioPlayer.playOnAwake = true;
		MyAudioPlayer.loop = true;

		// Scenes 3–5, 6–9 and 10–12 each get their own track; any other scene number leaves
		// whatever clip the AudioSource already holds.
		if (LevelManager.ActiveSceneNo >= 3 &&
			LevelManager.ActiveSceneNo <= 5)
		{
			MyAudioPlayer.clip = OptimusRoundsMusic;
		}
		else if (LevelManager.ActiveSceneNo >= 6 &&
             LevelManager.ActiveSceneNo <= 9)
		{
			MyAudioPlayer.clip = SWRoundsMusic;
		}
		else if (LevelManager.ActiveSceneNo >= 10 &&
             LevelManager.ActiveSceneNo <= 12)
		{
			MyAudioPlayer.clip = MirageSoundsMusic;
		}
		MyAudioPlayer.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	// jeetgya and haargya make each branch run once, so the clip isn't restarted every frame while
	// a flag stays true; a win is checked first and takes priority.
	if (scriptManager.isWin && !jeetgya) {
			jeetgya = true;
			MyAudioPlayer.volume = 0.2f;
			MyAudioPlayer.Stop ();
			MyAudioPlayer.clip = WinMusic;
			MyAudioPlayer.loop = false;
			MyAudioPlayer.Play ();
		} else if (scriptManager.isLose && !haargya) {
			MyAudioPlayer.volume = 0.2f;
				haargya = true;
			MyAudioPlayer.Stop ();
			MyAudioPlayer.clip = LoseMusic;
			MyAudioPlayer.loop = false;
			MyAudioPlayer.Play ();
		}
	}
}
