/*
 * Plays combat sounds each frame, driven by static flags on scriptManager. It uses two audio
 * sources: this object's own AudioSource for Robot A moves, and LastKickPlayer for Robot A's last
 * kick and every Robot B move. Awake finds the shared source. Start loads clips from Resources and
 * sets up both sources. Update then runs two if/else chains, so it picks at most one Robot A sound
 * and one Robot B sound per frame. Flags earlier in each chain take priority.
 */
using UnityEngine;

public class PunchesSoundManager : MonoBehaviour {
	
	private AudioSource MySoundPlayer;
	private AudioSource LastKickPlayer;
	
	//player_A
	private AudioClip SinglePunchClip;
	private AudioClip SuperPunchSoundClip;
	private AudioClip KickClip;
	private AudioClip SuperKickClip;
	private AudioClip LastKickClip;
	private AudioClip JabCrossClip;
	private AudioClip LegSweepClip;
	private AudioClip FlipKickClip;

	private AudioClip LegSweepClip_B;
	private AudioClip PunchClip_B;
	private AudioClip InvertedClip_B;
	private AudioClip FaceKickClip_B;
	private AudioClip HeadKick_B;


	
	// Use this for initialization
	void Awake () {
		// Found by name in Awake, so LastKickPlayer is set before Start and Update use it; a missing
		// object throws here.
		LastKickPlayer = GameObject.Find("LastKickAudioSource").GetComponent<AudioSource>();
	}
	void Start () {

		// An AudioSource must be on this GameObject, since Update uses MySoundPlayer whenever a
		// Robot A flag is set.
		MySoundPlayer = GetComponent<AudioSource>();
		
		//////// A clips
		SinglePunchClip = Resources.Load("Short Punch") as AudioClip;
		SuperPunchSoundClip = Resources.Load("Super Punch") as AudioClip;
		KickClip = Resources.Load("Kick") as AudioClip;
		SuperKickClip = Resources.Load("Super Kick") as AudioClip;
		LastKickClip = Resources.Load("Last Kick") as AudioClip;
		JabCrossClip = Resources.Load("Jab Punch") as AudioClip;
		FlipKickClip = Resources.Load("Flip Kick") as AudioClip;
		LegSweepClip = Resources.Load ("LegSweep Kick") as AudioClip;

		PunchClip_B = Resources.Load ("Punch_B") as AudioClip;
		// InvertedClip_B reuses the Super Kick asset and FaceKickClip_B reuses Punch_B, so those
		// moves share sounds.
		InvertedClip_B = Resources.Load ("Super Kick") as AudioClip;
		FaceKickClip_B = Resources.Load ("Punch_B") as AudioClip;
		LegSweepClip_B =  Resources.Load ("LegSweep Kick") as AudioClip;

		HeadKick_B = Resources.Load ("") as AudioClip;




		// LastKickPlayer is shared by Robot A's last kick and every Robot B sound.
		LastKickPlayer.playOnAwake = false;
		LastKickPlayer.loop = false;

		MySoundPlayer.playOnAwake = false;
		MySoundPlayer.loop = false;
		MySoundPlayer.volume = 1f;

	}
	
	// Update is called once per frame
	void Update () {

		//Robot_A

		if (scriptManager.PlayLastKickSound && LastKickPlayer.isPlaying != LastKickClip) 
		{
			// An AudioClip converts to bool through UnityEngine.Object's implicit operator. With
			// the clip loaded, this branch is reached only while LastKickPlayer is silent.
			LastKickPlayer.loop = false;
			// PlayOneShot layers over LastKickPlayer's current sound without replacing its clip.
			LastKickPlayer.PlayOneShot(LastKickClip);

		}
		else if (scriptManager.PlayPunchSound)
		{
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = SinglePunchClip;
			// The punch sound starts 0.45 seconds after the frame its flag is seen.
			MySoundPlayer.PlayDelayed (0.45f);
		}
		else if (scriptManager.PlaySuperPunchSound)
		{
			// Each branch reassigns the clip and plays again on every frame its flag stays true,
			// so a flag held over several frames restarts the sound each frame.
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = SuperPunchSoundClip;
			MySoundPlayer.Play();
			
		}
		else if (scriptManager.PlayJabCrossSound)
		{
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = JabCrossClip;
			MySoundPlayer.Play();
		}
		else if (scriptManager.PlaySuperKickSound)
		{
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = SuperKickClip;
			MySoundPlayer.Play();
		}
		else if (scriptManager.PlayKickSound)
		{
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = KickClip;
			MySoundPlayer.Play();
		}
		else if(scriptManager.PlayFlipKickSound)
		{
			MySoundPlayer.loop = false;
			MySoundPlayer.clip = FlipKickClip;
			MySoundPlayer.Play();
		}
		else if (scriptManager.PlayLegSweepKickSound) 
		{
			MySoundPlayer.loop=false;
			MySoundPlayer.clip=LegSweepClip;
			MySoundPlayer.Play();
		}
		
		
		/*----------------robot_B-------------------*/
		
		if (scriptManager.PlayPunchSound_B  && LastKickPlayer.isPlaying!=PunchClip_B) {
			// Each Robot B test uses the same bool-versus-clip comparison, so a Robot B sound
			// starts only while LastKickPlayer is silent, including after a last-kick one-shot.
			LastKickPlayer.clip = PunchClip_B;
			LastKickPlayer.volume = 1f;
			LastKickPlayer.PlayDelayed(0.3f);
		} else if (scriptManager.PlayInvertedKickSound_B && LastKickPlayer.isPlaying!=InvertedClip_B) {
			LastKickPlayer.clip = InvertedClip_B;
			LastKickPlayer.volume = 1f;
			LastKickPlayer.Play();
		}else if(scriptManager.PlayLegSweepSound_B && LastKickPlayer.isPlaying!=LegSweepClip_B){
			LastKickPlayer.clip = LegSweepClip_B;
			LastKickPlayer.volume = 1f;
			LastKickPlayer.Play();
		}else if (scriptManager.PlayFaceKickSound_B && LastKickPlayer.isPlaying!=FaceKickClip_B){
			LastKickPlayer.clip=FaceKickClip_B;
			LastKickPlayer.volume=1f;
			LastKickPlayer.Play();
		}

	}
}
