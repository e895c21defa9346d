/*
 * Runs one fight round between a player-driven robot A and a computer-driven robot B. Button
 * handlers set parameters on A's Animator and raise static sound flags. Each physics step,
 * FixedUpdate reads both Animators' current states and the distance between the robots to publish
 * static flags, show or hide move buttons and start B's attacks. Update watches both health values
 * to end the round once, pay cash and store progress in PlayerPrefs. Special moves spend counters
 * kept in PlayerPrefs, which BuyPenalties refills from LevelCashPref, and Start must reset the
 * statics because they outlive the scene instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class scriptManager : MonoBehaviour 
{

		/// <summary>
		/// Sound request flags: a handler or coroutine sets one true when a move starts and false
		/// on button release or coroutine end; nothing in this class reads them.
		/// </summary>
		public static bool PlayPunchSound;
	public static bool PlaySuperPunchSound;
	public static bool PlayJabCrossSound;
	public static bool PlaySuperKickSound;
	public static bool PlayKickSound;
	public static bool PlayLastKickSound;
	public static bool PlayLegSweepKickSound;
	public static bool PlayFlipKickSound;
	public static bool PlayPunchSound_B;
	public static bool PlayInvertedKickSound_B;
	public static bool PlayLegSweepSound_B;
	public static bool PlayFaceKickSound_B;
	public static bool PlayHeadKick_B;

	private Animator Anim_A;
	private Animator Anim_B;
	private GameObject p_Panel;

	private GameObject Robo_B;
	/// <summary>
	/// Set true both in Start and in RingTheBell.
	/// </summary>
	public static bool Bell=false;
	/// <summary>
	/// The camera coroutines call Mathf.Lerp with t = 1, which returns its second argument, so the
	/// field of view jumps straight to this value and straight back to FOV_Normal.
	/// </summary>
	public float FOV_Target = 100f;
	/// <summary>
	/// Start overwrites this from the build index: 60 for indices 2 to 4 and 80 for 5 and above;
	/// lower indices keep the Inspector value.
	/// </summary>
	public float FOV_Normal = 80f;
	public float X_sensitivity;
	public float Y_sensitivity;
	public int n=0;

	private ParticleSystem comboFire;
	private ParticleSystem comboFire2;
	private ParticleSystem comboFireFK;
	private Text PlayerCoinsTxt;
	/// <summary>
	/// Seconds of accumulated idle time B needs before isB_can_Hit turns true; Start lowers it per
	/// level.
	/// </summary>
	private float Attack_Delay_B = 1f;
	/// <summary>
	/// Interval for the close-range punch timer BPunchDelayCounter; Start sets it together with
	/// Attack_Delay_B.
	/// </summary>
	private float Delay_Punch_B = 1f;
	public int FlyingKnee_Left_B = 1;

	[SerializeField]
	private GameObject Robo_A;

	public Button PauseButton;
	public Sprite playTexture;
	public Sprite pauseTexture;

	public Button superKick;

	public Button flipKick;

	public Button LegSweep;

	public Button JabCross;

	public Button Cam_Rot_Button;

	public Button Defend;

	public Button R_Punch_A;


	public Button Proceed;


	public Button Retreat;

	public Button Kick;

	public Button Combo;

	public GameObject WinPanel;


	public GameObject DefeatPanel;


	public Slider B_Health_slider;
	public Slider A_Health_slider;

	private float bonus;

	/// <summary>
	/// Only health_A gets an initializer here; disAB is written every FixedUpdate as the full 3D
	/// distance between the two robots.
	/// </summary>
	public static float disAB,health_A =100f ;// disAB : distance_bet_a_b
	public static bool isSuperKick;
	public static bool isFlipKick;
	public static bool isR_punch;
	public static bool isLegSweep;
	public static bool isJabCross;
	public static bool isKick2_A;
	public static bool isKick1_A;
	public static bool iscomboPunch_A;
	/// <summary>
	/// True only while both robots are in their idle states; it gates most player attacks and B's
	/// leg sweep or kick.
	/// </summary>
	public static bool isClick_enable;
	public static bool isA_attacking;
	public static bool isB_attacking;
	public static bool isLegSweep_B;
	public static bool LegSweep_B_enabled;
	public static bool isJabCross_B;
	public static bool issuperKick_B;
	public static bool issuperKick_B_enabled;
	public static bool isflipKick_B = false;
	public static bool isflipKick_B_enabled = false;
	public static bool isR_punch_B = false;
	public static bool isR_punch_B_enabled = false;
	public static bool isKick_B= false;
	public static bool isKick_B_enabled= false;
	public static bool isSuperInvertedKick_B= false;
	public static bool isSuperInvertedKick_B_enabled= false;
	public static bool isFlyingKnee_B = false;
	public static bool isVictory_A;
	public static bool isVictory_B;
	public static bool FlyingKnee_B_enabled = false;
	public static bool isPowerCombo;
	public static bool isA_inRange;
	/// <summary>
	/// Recomputed every physics step by the close-range timer in FixedUpdate, and read in the same
	/// step to start a punch or kick.
	/// </summary>
	private bool  B_Can_Punch = false;
	private bool isSuperKickIP = false;
	private bool AcanKick = false;
	public static bool IsKickIP  = false;
	public static bool isWin = false;
	public static bool isLose = false;

	int LevelCash=0;
  /// <summary>
  /// Button latches, all cleared in Start; FKIP, LSIP and JPIP are set on press and cleared on
  /// release, so holding a button fires its move only once.
  /// </summary>
  private bool FKIP;
  private bool LSIP;
  private bool RPIP;
  private bool JPIP;
  private bool KickIP;
  private bool SKIP;

    private int RPint = 0;
    public static bool isA_Idle = false;
	public static bool isB_Idle = false;
	public static bool isA_RcvHit = false;
	public static bool isB_RcvHit = false;
	public static bool isA_can_Hit= false;
	public static bool isB_can_Hit = false;
	private bool isWaitOver = true;
	/// <summary>
	/// Full-path hashes compared with AnimatorStateInfo.fullPathHash in FixedUpdate; each string
	/// must match a layer-0 state name in the controller, including the "Base Layer." prefix, or
	/// its flag never turns true.
	/// </summary>
	private int flipkickHash = Animator.StringToHash("Base Layer.flipkick");
	private int R_punchHash = Animator.StringToHash("Base Layer.R_punch");
	private int SuperKickHash = Animator.StringToHash("Base Layer.SuperKick");
	private int LegSweepHash = Animator.StringToHash("Base Layer.LegSweep_A");
	private int JabCrossHash = Animator.StringToHash("Base Layer.JabCross");
	private int Kick1_AHash = Animator.StringToHash("Base Layer.Kick1");
	private int Kick2_AHash = Animator.StringToHash("Base Layer.Kick2");
	private int ReadyIdleHash = Animator.StringToHash("Base Layer.ReadyIdle");
	private int dizzy_IdleHash = Animator.StringToHash("Base Layer.dizzy_Idle");

	private int isReadyIdle_AHash = Animator.StringToHash("Base Layer.ReadyIdle_A");
	private int iscomboPunch_AHash = Animator.StringToHash("Base Layer.comboPunch_A");
	private int isLegSweep_BHash = Animator.StringToHash("Base Layer.LegSweep_B");
	private int isR_punch_BHash = Animator.StringToHash("Base Layer.R_punch_B");
	private int isKick_BHash = Animator.StringToHash("Base Layer.Kick_B");
	private int isWalkFwd_BHash = Animator.StringToHash("Base Layer.WalkFwd_B");
	private int isWalkBwd_BHash = Animator.StringToHash("Base Layer.WalkBwd_B");
	private int isGett_BBHash = Animator.StringToHash("Base Layer.gett_B");
	private int issuperInvertedKick_BHash = Animator.StringToHash("Base Layer.superInvertedKick_B");
	private int FlyingKnee_BHash = Animator.StringToHash("Base Layer.FlyingKnee");
	/// <summary>
	/// Idle time accumulated by B; it resets to 0 whenever either robot is in a state that is
	/// neither idle nor attacking.
	/// </summary>
	private float counter;

	private Text coinsText;
	private Text FlipKickText;
	private Text LegSweepText;
	private Text SuperPunchText;
	private Text SuperKickText;
	/// <summary>
	/// Accumulates time while the close-range conditions hold and resets to 0 each time B_Can_Punch
	/// fires.
	/// </summary>
	private float BPunchDelayCounter=0;

	/// <summary>
	/// Looks up scene objects by tag and name. GameObject.Find returns null when nothing matches,
	/// so a renamed object makes the GetComponent call throw. The tag lookup replaces any Robo_A
	/// set in the Inspector.
	/// </summary>
	void Awake(){
		Robo_A = GameObject.FindWithTag ("Robo_ACol");
		Robo_B = GameObject.FindWithTag ("Robo_BCol");
		Anim_B = Robo_B.GetComponent<Animator> ();

		coinsText=GameObject.Find("COINStxt").GetComponent<Text>();
		FlipKickText=GameObject.Find("FlipKickTxt").GetComponent<Text>();
		LegSweepText=GameObject.Find("LegSweepTxt").GetComponent<Text>();
		SuperPunchText=GameObject.Find("SuperPunchTxt").GetComponent<Text>();
		SuperKickText=GameObject.Find("SuperKickTxt").GetComponent<Text>();
		PlayerCoinsTxt = GameObject.Find("coins Text").GetComponent<Text>();
		comboFire=GameObject.Find("WildFire").GetComponent<ParticleSystem>();//combopunch
		comboFire2=GameObject.Find("WildFire 1").GetComponent<ParticleSystem>();//combosuperkick


		comboFireFK=GameObject.Find("WildFire FK").GetComponent<ParticleSystem>();//comboLegSweep

    }
	void Start () 
	{
		// Relies on Robo_A already being assigned in Awake.
		Anim_A = Robo_A.GetComponent<Animator> ();

		comboFire.Stop();
		comboFire2.Stop();
		comboFireFK.Stop();

		// In scene 3, a player whose four move counters are all 0 is given one of each, so every
		// special move can be tried.
		if(LevelManager.ActiveSceneNo == 3 && PlayerPrefs.GetInt("LegSweeps")== 0&& PlayerPrefs.GetInt("FlipKicks")== 0&& PlayerPrefs.GetInt("SuperPunches")== 0&& PlayerPrefs.GetInt("SuperKicks")== 0){
			PlayerPrefs.SetInt("LegSweeps", PlayerPrefs.GetInt("LegSweeps")+1);
			PlayerPrefs.SetInt("FlipKicks", PlayerPrefs.GetInt("FlipKicks")+1);
			PlayerPrefs.SetInt("SuperPunches", PlayerPrefs.GetInt("SuperPunches")+1);
			PlayerPrefs.SetInt("SuperKicks", PlayerPrefs.GetInt("SuperKicks")+1);
		}
		LevelCash=0;
		isWin=false;
		isLose=false;
		FKIP=false;
     LSIP=false;
    RPIP=false;
     JPIP=false;
     KickIP=false;
	SKIP=false;
       // Enemy reaction table: scene 3 uses 0.6 s, each later scene is 0.1 s shorter down to 0.1 s
       // at scenes 8 and 9, and scenes 10 to 12 use 0.05 s; any other scene keeps the 1 s field
       // defaults.
       int num = LevelManager.ActiveSceneNo;
		if(num == 3){
			Attack_Delay_B = 0.6f;
			Delay_Punch_B = 0.6f;
		}
		else if(num == 4){
			Attack_Delay_B = 0.5f;
			Delay_Punch_B = 0.5f;
		}
		else if(num == 5){
			Attack_Delay_B = 0.4f;
			Delay_Punch_B = 0.4f;
		}
		else if(num == 6){
			Attack_Delay_B = 0.3f;
			Delay_Punch_B = 0.3f;
		}
		else if(num == 7){
			Attack_Delay_B = 0.2f;
			Delay_Punch_B = 0.2f;
		}
		else if(num == 8){
			Attack_Delay_B = 0.1f;
			Delay_Punch_B = 0.1f;
		}
		else if(num == 9){
			Attack_Delay_B = 0.1f;
			Delay_Punch_B = 0.1f;
		}
		else if(num == 10){
			Attack_Delay_B = 0.05f;
			Delay_Punch_B = 0.05f;
		}
		else if(num == 11){
			Attack_Delay_B = 0.05f;
			Delay_Punch_B = 0.05f;
		}
		else if(num == 12){
			Attack_Delay_B = 0.05f;
			Delay_Punch_B = 0.05f;
		}

        B_Can_Punch = false;
        isPowerCombo = false;
        isSuperKickIP =false ;

        // B starts at a fixed local position; flip kick, super kick and leg sweep snap it back to
        // the same coordinates.
        Robo_B.transform.localPosition= new Vector3(-1.94f,0,4.2f);
		isSuperKick = false;
		isFlipKick = false;
		isR_punch = false;
		isLegSweep = false;
		AcanKick  = false;
		BPunchDelayCounter = 0;
		IsKickIP = false;

        isKick1_A = false;
        isKick2_A = false;
        isClick_enable = false;
        isSuperKick = false;
        isA_attacking = false;
        isB_attacking = false;
        isLegSweep_B = false;
        isWaitOver = true;
        isKick_B = false;
        iscomboPunch_A = false;
        isSuperInvertedKick_B = false;
        isSuperInvertedKick_B_enabled = false;
        isFlyingKnee_B = false;
        isVictory_B = false;
        isVictory_A = false;
        LegSweep_B_enabled = false;
        isflipKick_B_enabled = false;
        isR_punch_B_enabled = false;
        isKick_B_enabled = false;
        isA_Idle = false;
        isB_Idle = false;
        isA_RcvHit = false;
        isB_RcvHit = false;
        isA_can_Hit = false;
        isB_can_Hit = false;
        isA_inRange = false;
        FlyingKnee_B_enabled = false;

        // Only the approach and retreat buttons start visible; FixedUpdate turns the move buttons
        // on and off by distance and health.
        flipKick.gameObject.SetActive(false);
        LegSweep.gameObject.SetActive(false);
        JabCross.gameObject.SetActive(false);
		superKick.gameObject.SetActive(false);
		Cam_Rot_Button.gameObject.SetActive(false);
		Defend.gameObject.SetActive(false);
		Proceed.gameObject.SetActive(true);
		Retreat.gameObject.SetActive(true);

        PauseButton.image.sprite = pauseTexture;
		Bell = true;
		n = 0;
        RPint = 0;
		disAB = 0f;
        health_A = 100f;
        bonus = 0;
		// This switch uses the build index, not LevelManager.ActiveSceneNo, which the cash and
		// difficulty rules use.
		if(SceneManager.GetActiveScene().buildIndex>=2 && SceneManager.GetActiveScene().buildIndex<=4){
			Camera.main.fieldOfView = 60f;
			FOV_Normal = 60f;
		}else if(SceneManager.GetActiveScene().buildIndex>=5){
			Camera.main.fieldOfView = 80f;
			FOV_Normal = 80f;
		}
		// Update replaces this placeholder with the banked cash on the first frame.
		coinsText.text="0$";
		WinPanel.SetActive (false);
		DefeatPanel.SetActive (false);
		B_Health_slider.maxValue = 100;
		B_Health_slider.minValue = 0;
		B_Health_slider.value = 100;
		A_Health_slider.maxValue = 100;
		A_Health_slider.minValue = 0;
		A_Health_slider.value = 100;

		PlayPunchSound= false;
		PlaySuperPunchSound= false;
		PlayJabCrossSound= false;
		PlaySuperKickSound= false;
		PlayKickSound= false;
		PlayLastKickSound= false;
		PlayLegSweepKickSound= false;
		PlayFlipKickSound= false;

		PlayPunchSound_B = false;
		PlayInvertedKickSound_B= false;
		PlayLegSweepSound_B= false;
		PlayFaceKickSound_B= false;
		PlayHeadKick_B= false;

		PlayerCoinsTxt.text="  ";
		FlipKickText.text="FLIP KICKS : "+ PlayerPrefs.GetInt("FlipKicks").ToString();
		LegSweepText.text="LEGSWEEP KICK : "+ PlayerPrefs.GetInt("LegSweeps").ToString();
		SuperPunchText.text="SUPER PUNCH : "+ PlayerPrefs.GetInt("SuperPunches").ToString();
		SuperKickText.text="SUPER KICK : "+ PlayerPrefs.GetInt("SuperKicks").ToString();
    }

	/// <summary>
	/// Spends LevelCashPref on moves in four passes, one per move, and re-reads the balance at each
	/// step, so earlier purchases shrink later tiers. Nothing is bought unless the balance starts
	/// at 100 or more. For example, with 500 cash and all counters at 0, the flip kick pass buys 2
	/// for 400, leaving 100. The leg sweep pass then needs 200 and skips. The super punch pass buys
	/// 1 for 100, and the super kick pass finds 0 and skips.
	/// </summary>
	public void BuyPenalties(){
		int i=0;
		if(PlayerPrefs.GetInt ("LevelCashPref")>=100){
			for(i=0;i<4;i++){
				// Flip kicks: at 400 or more, 2 cost 400; at 200 to 399, 1 costs 100; both tiers
				// apply only while fewer than 2 are owned.
				if(i == 0 && PlayerPrefs.GetInt ("LevelCashPref")>=400 && PlayerPrefs.GetInt("FlipKicks")<2){
					PlayerPrefs.SetInt("FlipKicks", PlayerPrefs.GetInt("FlipKicks")+2);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-400);
				}
				else if(i == 0 && PlayerPrefs.GetInt ("LevelCashPref")>=200 && PlayerPrefs.GetInt ("LevelCashPref")<400 && PlayerPrefs.GetInt("FlipKicks")<2){
					Debug.Log ("else FlipKickPortion");
					PlayerPrefs.SetInt("FlipKicks", PlayerPrefs.GetInt("FlipKicks")+1);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-100);
				}

				// Leg sweeps use the same tiers and limit as flip kicks.
				if(i == 1 && PlayerPrefs.GetInt ("LevelCashPref")>=400 && PlayerPrefs.GetInt("LegSweeps")<2){
					PlayerPrefs.SetInt("LegSweeps", PlayerPrefs.GetInt("LegSweeps")+2);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-400);
				}
				else if(i == 1 && PlayerPrefs.GetInt ("LevelCashPref")>=200 && PlayerPrefs.GetInt ("LevelCashPref")<400 && PlayerPrefs.GetInt("LegSweeps")<2){
					PlayerPrefs.SetInt("LegSweeps", PlayerPrefs.GetInt("LegSweeps")+1);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-100);
				}

				// Super punches: at 200 or more and fewer than 5 owned, 2 cost 100; at 100 to 199,
				// 1 costs 100 with no owned limit.
				if(i == 2 && PlayerPrefs.GetInt ("LevelCashPref")>=200 && PlayerPrefs.GetInt("SuperPunches")<5){
					PlayerPrefs.SetInt("SuperPunches", PlayerPrefs.GetInt("SuperPunches")+2);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-100);
				}
				else if(i == 2 && PlayerPrefs.GetInt ("LevelCashPref")>=100 && PlayerPrefs.GetInt ("LevelCashPref")<200){
					PlayerPrefs.SetInt("SuperPunches", PlayerPrefs.GetInt("SuperPunches")+1);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-100);
				}

				// Super kicks: at 200 or more and fewer than 5 owned, 2 cost 200; at 100 to 199, 1
				// costs 100 with no owned limit.
				if(i == 3 && PlayerPrefs.GetInt ("LevelCashPref")>=200 && PlayerPrefs.GetInt("SuperKicks")<5){
					PlayerPrefs.SetInt("SuperKicks", PlayerPrefs.GetInt("SuperKicks")+2);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-200);
				}
				else if(i == 3 && PlayerPrefs.GetInt ("LevelCashPref")>=100 && PlayerPrefs.GetInt ("LevelCashPref")<200){
					PlayerPrefs.SetInt("SuperKicks", PlayerPrefs.GetInt("SuperKicks")+1);
					PlayerPrefs.SetInt ("LevelCashPref",PlayerPrefs.GetInt ("LevelCashPref")-100);
				}

				// The labels are refreshed on every pass, so they show the counters after each
				// purchase step.
				FlipKickText.text="FLIP KICKS : "+ PlayerPrefs.GetInt("FlipKicks").ToString();
				LegSweepText.text="LEGSWEEP KICK : "+ PlayerPrefs.GetInt("LegSweeps").ToString();
				SuperPunchText.text="SUPER PUNCH : "+ PlayerPrefs.GetInt("SuperPunches").ToString();
				SuperKickText.text="SUPER KICK : "+ PlayerPrefs.GetInt("SuperKicks").ToString();
			}
		}
	}

	/// <summary>
	/// The ad request comes before the time freeze. With timeScale at 0, FixedUpdate stops, so
	/// every idle, attack and range flag keeps its last value until Resume.
	/// </summary>
	public void Pause()
	{
		ShowAd ();
		PauseButton.gameObject.SetActive(false);
		Time.timeScale = 0;
		Proceed.gameObject.SetActive(false);
		Retreat.gameObject.SetActive(false);
		Combo.gameObject.SetActive (false);
		R_Punch_A.gameObject.SetActive (false);
		Kick.gameObject.SetActive (false);
	}
	/// <summary>
	/// Shows Combo, R_Punch_A and Kick whatever the fight state; only the finisher branch in
	/// FixedUpdate hides them again, on the next physics step.
	/// </summary>
	public void Resume()
	{
		Time.timeScale = 1;
		Proceed.gameObject.SetActive(true);
		Retreat.gameObject.SetActive(true);
		PauseButton.gameObject.SetActive(true);
		Combo.gameObject.SetActive (true);
		R_Punch_A.gameObject.SetActive (true);
		Kick.gameObject.SetActive (true);
	}
	public void OpenCarURL(string url)
	{
		Application.OpenURL(url);
	}
	/// <summary>
	/// Sets the same "bell" parameter on both Animators.
	/// </summary>
	public void RingTheBell(){
		Bell = true;
		Anim_A.SetBool("bell",true);
		Anim_B.SetBool("bell",true);
	}
	/// <summary>
	/// Hold-style modifier: while it is down, KickDown and OnRightPunch pick the super variant if
	/// stock remains.
	/// </summary>
	public void PowerButtonDown(){
        			isPowerCombo = true;
	}
	public void PowerButtonUp(){
        			isPowerCombo = false;
	}
	/// <summary>
	/// Works when both robots are idle or while lookAt.proceed or lookAt.retreat is set. If power
	/// is held, super kicks remain and A is already in the SuperKick state, neither branch runs and
	/// nothing is started.
	/// </summary>
	public void KickDown(){
		if(isClick_enable || lookAt.proceed || lookAt.retreat){
            if(isPowerCombo && PlayerPrefs.GetInt("SuperKicks") > 0 && !isSuperKick){
                isSuperKickIP=true;

                PlaySuperKickSound = true;
                    StopCoroutine(SuperKickCO());
                    StartCoroutine(SuperKickCO());
            }else if(!isPowerCombo || PlayerPrefs.GetInt("SuperKicks") <= 0)
			{
				Anim_A.SetBool("Kick1",true);
				PlayKickSound = true;
			}
		}else{
			Anim_A.SetBool("Kick2",false);
			Anim_A.SetBool("Kick1",false);
		}
	}
    /// <summary>
    /// The super kick is spent as soon as the coroutine starts, before the one-second wait, and
    /// nothing follows that wait.
    /// </summary>
    private IEnumerator SuperKickCO(){
		Anim_A.SetBool("Kick2",true);
		comboFire2.Play();
    	PlayerPrefs.SetInt("SuperKicks", PlayerPrefs.GetInt("SuperKicks")-1);

        yield return new WaitForSeconds(1f);

    }
	/// <summary>
	/// Clears both kick parameters and sound flags on release, so a kick lasts only while the
	/// button is held unless the Animator has already left the state.
	/// </summary>
	public void KickUp(){
            isSuperKickIP = false;
        PlayKickSound = false;
        PlaySuperKickSound = false;
        Anim_A.SetBool("Kick2",false);
		Anim_A.SetBool("Kick1",false);

	}
	/// <summary>
	/// Same gate as KickDown. With power held and stock left, each press plays the combo punch and
	/// spends one super punch; otherwise it plays a plain punch. Each branch clears the other
	/// branch's parameter.
	/// </summary>
	public void OnRightPunch()
	{
		if(isClick_enable || lookAt.proceed || lookAt.retreat){
			if(isPowerCombo && PlayerPrefs.GetInt("SuperPunches") > 0)
			{
				Anim_A.SetBool("ComboPunch",true);
				comboFire.Play();
				PlaySuperPunchSound	= true;
				Anim_A.SetBool("punchR",false);
				PlayerPrefs.SetInt("SuperPunches", PlayerPrefs.GetInt("SuperPunches")-1);
			}
			else if(!isPowerCombo || PlayerPrefs.GetInt("SuperPunches")<=0)
			{
				Anim_A.SetBool("punchR",true);
				PlayPunchSound = true;
				Anim_A.SetBool("ComboPunch",false);
			}
		}else{
			Anim_A.SetBool("ComboPunch",false);
			Anim_A.SetBool("punchR",false);

		}

	}
	public void OnRightPunchUp()
	{
        RPIP=false;
           PlayPunchSound = false;
        PlaySuperPunchSound = false;
        Anim_A.SetBool("ComboPunch",false);
			Anim_A.SetBool("punchR",false);

	}
	/// <summary>
	/// Needs both robots idle; lookAt.proceed and lookAt.retreat do not allow it. Both robots snap
	/// to fixed positions so the kick lines up.
	/// </summary>
	public void flipKickDown()
	{
		if(isClick_enable && !FKIP){
			FKIP=true;
			Robo_A.transform.position = new Vector3(1.8f, 0f, -1.1f);
			Robo_B.transform.position= new Vector3(-1.94f,0,4.2f);
			Anim_A.SetBool("FlipKick_A",true);
			PlayFlipKickSound = true;
			comboFireFK.Play();
			// Random camera jolt: the y offset falls between -3 and 30 and the z offset between 0
			// and 30.
			Camera.main.transform.position += new Vector3(0,10+Random.Range(-13f,20f),20+Random.Range(-20f,10f));
			// Stopping the coroutine by its string name first restarts the camera sequence instead
			// of running two at once.
			StopCoroutine("camera_pos");
			StartCoroutine("camera_pos");
		}
	}
	/// <summary>
	/// Zooms out and lowers the follow camera, then after 2.9 s of scaled time spends one flip kick
	/// and restores height 1 and distance 5.68. The stock therefore drops only if the coroutine
	/// reaches that point.
	/// </summary>
	IEnumerator camera_pos(){
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Normal, FOV_Target, 1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().height = -2.64f;
		Camera.main.GetComponent<SceneOneSmoothCam>().distance = 7.18f;
		Camera.main.transform.position += new Vector3 (0, 10, 0);
		yield return new WaitForSeconds (2.9f);
		PlayerPrefs.SetInt("FlipKicks", PlayerPrefs.GetInt("FlipKicks")-1);
		Camera.main.GetComponent<SceneOneSmoothCam>().height = 1;
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Target, FOV_Normal, 1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().distance = 5.68f;
		yield return null;
	}
	public void flipKickUp()
	{
 PlayFlipKickSound = false;
        FKIP=false;
		 			Anim_A.SetBool("FlipKick_A",false);

	}
  public void JabCrossDown()
  {
    if(isClick_enable || lookAt.proceed || lookAt.retreat){
	  if(!JPIP){
		  Anim_A.SetBool("JabCross",true);
		  PlayJabCrossSound = true;
    JPIP=true;
    }
    }

  }
  public void JabCrossUp()
  {
    JPIP=false;
    Anim_A.SetBool("JabCross",false);

  }
  /// <summary>
  /// The sound flag is raised and the button hidden before the gate, so they happen even when the
  /// move is blocked. SKIP is cleared only in Start, so the move runs at most once per scene load.
  /// </summary>
  public void SuperKickDown()
  {
    PlayLastKickSound = true;
    superKick.gameObject.SetActive(false);
    if(isClick_enable && !SKIP){
	    SKIP=true;
	    // Camera jolt: the y offset falls between -3 and 30 and the z offset between -10 and 10.
	    Camera.main.transform.position += new Vector3(0,10+Random.Range(-13f,20f),10+Random.Range(-20f,0f));
	    // Slow motion; superKickRoutine restores timeScale to 1.
	    Time.timeScale =.45f;

	    Anim_A.SetTrigger("kick");

	    Robo_B.transform.position= new Vector3(-1.94f,0,4.2f);
	    Robo_A.transform.position = new Vector3(-2f,0,-6f);
	    StopCoroutine("superKickRoutine");
	    StartCoroutine("superKickRoutine");

    }
  }

	/// <summary>
	/// WaitForSeconds uses scaled time, so at timeScale 0.45 the 1 s plus 2.1 s waits last about
	/// 3.1 / 0.45 ≈ 6.9 real seconds before the camera and time scale are restored.
	/// </summary>
	IEnumerator superKickRoutine(){
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Normal, FOV_Target, 1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().height = -2.64f;
		Camera.main.GetComponent<SceneOneSmoothCam>().distance = 7.18f;
		Camera.main.transform.position += new Vector3 (0, 10, 0);
		yield return new WaitForSeconds (1f);
		PlayLastKickSound = false;
		yield return new WaitForSeconds (2.1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().height = 1;
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Target, FOV_Normal, 1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().distance = 5.68f;
		Time.timeScale =1;
		yield return null;
	}
  /// <summary>
  /// Uses the same gate as the kick and punch. Both robots snap into sweep range, and the LSIP
  /// latch blocks a second start until LegSweepUp.
  /// </summary>
  public void LegSweepDown()
  {

	  if(isClick_enable || lookAt.proceed || lookAt.retreat){
		  if(!LSIP){
			  LSIP=true;
			  Robo_B.transform.position= new Vector3(-1.94f,0,4.2f);
			  Robo_A.transform.position = new Vector3(-2f,0,0.7f);
			  PlayLegSweepKickSound = true;
			  Anim_A.SetBool("LegSweep_A",true);
			  comboFireFK.Play();
			  StopCoroutine("camera_pos_sweep");
			  StartCoroutine("camera_pos_sweep");
		  }
	  }
  }
	/// <summary>
	/// Swaps the follow camera for the orbiting one for 2.1 s of scaled time, with a rotation speed
	/// between -75 and 101. It then spends one leg sweep and switches the cameras back.
	/// </summary>
	IEnumerator camera_pos_sweep(){
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Normal, FOV_Target, 1f);
		Camera.main.GetComponent<SceneOneSmoothCam>().enabled = false;
		Camera.main.GetComponent<Main_L1_CircleAround>().enabled = true;
		Camera.main.GetComponent<Main_L1_CircleAround> ().Rot_Speed = 25f+Random.Range(-100f,76f);

		yield return new WaitForSeconds (2.1f);
		PlayerPrefs.SetInt("LegSweeps", PlayerPrefs.GetInt("LegSweeps")-1);
		Camera.main.GetComponent<Main_L1_CircleAround> ().Rot_Speed = 25f;
		Camera.main.GetComponent<Main_L1_CircleAround>().enabled = false;
		Camera.main.GetComponent<SceneOneSmoothCam>().enabled = true;
		Camera.main.fieldOfView = Mathf.Lerp(FOV_Target, FOV_Normal, 1f);
		yield return null;
	}
	public void LegSweepUp()
	{
					LSIP=false;
       PlayLegSweepKickSound = false;
		Anim_A.SetBool("LegSweep_A",false);

	}
	/// <summary>
	/// Needs both robots idle; release clears the parameter.
	/// </summary>
	public void OnSuperCutPunch_ADown()
	{
		if(isClick_enable){
			Anim_A.SetBool("SurpriseUpperCut_A",true);
		}
	}
	public void OnSuperCutPunch_AUp()
	{
		Anim_A.SetBool("SurpriseUpperCut_A",false);
	}
	/// <summary>
	/// Advertisement.IsReady guards Show so nothing is shown when no ad is loaded.
	/// </summary>
	public void ShowAd()
	{
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}
	}
	void Update()
	{

		// Needs B at or below 0 and A above 0, so if both reach 0 together neither the win branch
		// nor the lose branch runs. isWin makes the payout happen once.
		if(lookatMe_B.health_B <=0 && health_A > 0 && !isWin){
			isWin = true;
			// Scene numbers map to per-group progress keys: scenes 3-5 store 1-3 in UOR, 6-9 store
			// 1-4 in USWR, 10-12 store 1-3 in UMR; replaying a beaten level keeps the highest.
			if(LevelManager.ActiveSceneNo >=3 && LevelManager.ActiveSceneNo <=5 ) {
				PlayerPrefs.SetInt("UOR", Mathf.Max(PlayerPrefs.GetInt("UOR"), LevelManager.ActiveSceneNo - 2));
			}
			if(LevelManager.ActiveSceneNo >=6 && LevelManager.ActiveSceneNo <=9 ) {
				PlayerPrefs.SetInt("USWR", Mathf.Max(PlayerPrefs.GetInt("USWR"), LevelManager.ActiveSceneNo - 5));
				Debug.Log("USWR[] is " +PlayerPrefs.GetInt("USWR"));
			}
			if(LevelManager.ActiveSceneNo >=10 && LevelManager.ActiveSceneNo <=12 ) {
				PlayerPrefs.SetInt("UMR", Mathf.Max(PlayerPrefs.GetInt("UMR"), LevelManager.ActiveSceneNo - 9));
				Debug.Log("UMR[] is " +PlayerPrefs.GetInt("UMR"));
			}


			// B's health is clamped to 0, and "isDead_B" is set on A's Animator.
			ShowAd ();
			lookatMe_B.health_B = 0;
			Anim_A.SetBool("isDead_B",true);
			WinPanel.SetActive(true);
			// The cast truncates before multiplying. For example, health_A 65 in scene 5 gives
			// (int)650 × 3 = 1950, added to the banked LevelCashPref.
			LevelCash = (int)(health_A/ 100f * 1000)* (LevelManager.ActiveSceneNo -2);
			Debug.Log(LevelCash +"  Active Scene:" + LevelManager.ActiveSceneNo);
			PlayerPrefs.SetInt ("LevelCashPref", PlayerPrefs.GetInt ("LevelCashPref",0)+LevelCash);
			Debug.Log(PlayerPrefs.GetInt ("LevelCashPref") +" PlayerCash");

			PauseButton.gameObject.SetActive(false);
			Proceed.gameObject.SetActive(false);
			Retreat.gameObject.SetActive(false);
			R_Punch_A.gameObject.SetActive(false);
			superKick.gameObject.SetActive(false);
			flipKick.gameObject.SetActive(false);
			Kick.gameObject.SetActive(false);
		}
		// Shows the banked total, not the cash won this round.
		coinsText.text = PlayerPrefs.GetInt ("LevelCashPref").ToString();

		// Unlike the win branch this runs every frame after A dies, so the controls stay hidden;
		// isLose lets the ad show only on the first of those frames.
		if(health_A <=0 && lookatMe_B.health_B > 0){
			health_A = 0;
			Anim_A.SetBool ("isDead_A", true);
			Anim_B.SetBool("isDead_A",true);
			DefeatPanel.SetActive (true);
			if(!isLose){
				ShowAd ();
			}
			isLose = true;
			PauseButton.gameObject.SetActive(false);
			Proceed.gameObject.SetActive(false);
			Retreat.gameObject.SetActive(false);
			R_Punch_A.gameObject.SetActive(false);
			superKick.gameObject.SetActive(false);
			flipKick.gameObject.SetActive(false);
			Kick.gameObject.SetActive(false);
			Combo.gameObject.SetActive(false);
			JabCross.gameObject.SetActive(false);
		}
      	// Sliders and Animator health floats are synced every frame from the two health sources.
      	B_Health_slider.value = lookatMe_B.health_B;
		A_Health_slider.value = health_A;
		Anim_B.SetFloat("health",lookatMe_B.health_B);
		Anim_A.SetFloat("health_A",health_A);

	}
	void FixedUpdate()
	{
		// Each layer-0 state is read once per step, and every flag below derives from these two
		// snapshots.
		AnimatorStateInfo aCurrentStateInfo = Anim_A.GetCurrentAnimatorStateInfo(0);
		AnimatorStateInfo bCurrentStateInfo = Anim_B.GetCurrentAnimatorStateInfo(0);
		disAB = Vector3.Magnitude (Robo_A.transform.position - Robo_B.transform.position);
        // Time.deltaTime inside FixedUpdate equals the fixed step, so counter measures B's idle
        // time in scaled seconds.
        if (bCurrentStateInfo.fullPathHash == dizzy_IdleHash || bCurrentStateInfo.fullPathHash == ReadyIdleHash) {
			counter += Time.deltaTime;
			isB_Idle = true;
		}
		else{
			isB_Idle = false;
		}

		// With a 0.02 s step and a 0.3 s delay, about 16 idle steps pass before B may hit.
		if(counter>Attack_Delay_B){
			isB_can_Hit=true;
		}
		else{
			isB_can_Hit=false;
		}
		if(aCurrentStateInfo.fullPathHash == isReadyIdle_AHash)
		{
			isA_Idle = true;
		}
		else{
			isA_Idle = false;
		}

		// isB_attacking here still holds the value from later in the previous step. A non-idle B
		// that was not attacking counts as being hit and restarts the idle timer.
		if(isB_Idle == true){
			isB_attacking = false;
			isB_RcvHit = false;
		}
		else if(isB_Idle == false && isB_attacking == false && lookatMe_B.health_B > 0){
			isB_RcvHit = true;
			counter = 0;
		}

		// isA_attacking is cleared only here and in the walk-backward branch; the A state checks
		// below only ever set it.
		if(isA_Idle == true){
			isA_attacking = false;
			isA_RcvHit = false;
		}
		else if(isA_Idle == false && isA_attacking == false && health_A >0){
			isA_RcvHit = true;
			counter = 0;
		}

		// The player's buttons and B's leg-sweep attack both require this mutual idle.
		if(isA_Idle == true && isB_Idle == true){
			isA_can_Hit = true;
			isClick_enable = true;
		}
		else{
			isClick_enable = false;
		}

		// Each A attack state sets its own flag and marks A as attacking; the flag drops as soon
		// as the state is left.
		if (aCurrentStateInfo.fullPathHash == SuperKickHash) {

			isSuperKick = true;
			isA_attacking = true;
		}
		else {
			isSuperKick = false;
		}

		if (aCurrentStateInfo.fullPathHash == flipkickHash) 
		{	
			isFlipKick = true;
			isA_attacking = true;
		}
		else {
			isFlipKick = false;
		}
		if (aCurrentStateInfo.fullPathHash == R_punchHash) 
		{	
			isR_punch = true;
			isA_attacking = true;
	

		}
		else {
			isR_punch = false;
		}

		if (aCurrentStateInfo.fullPathHash == LegSweepHash) 
		{	
	
			isLegSweep = true;
			isA_attacking = true;
		}
		else {
			isLegSweep = false;
		}
		if (aCurrentStateInfo.fullPathHash == JabCrossHash) 
		{	
			isJabCross = true;
			isA_attacking = true;

		}
		else {
			isJabCross = false;
		}

		if (aCurrentStateInfo.fullPathHash == iscomboPunch_AHash) 
		{	
			iscomboPunch_A = true;
			isA_attacking = true;

		}
		else {
			iscomboPunch_A = false;
		}
		if (aCurrentStateInfo.fullPathHash == Kick1_AHash)
		{


			isKick1_A = true;
			isA_attacking = true;

		} else {
			isKick1_A = false;
		}
		if (aCurrentStateInfo.fullPathHash == Kick2_AHash)
		{


			isKick2_A = true;
			isA_attacking = true;

		} else
		{
			isKick2_A = false;
		}

		// B attack states set their flags in the same way.
		if (bCurrentStateInfo.fullPathHash == isLegSweep_BHash) 
		{	
			isLegSweep_B = true;
			isB_attacking = true;
		}
		else {
			isLegSweep_B = false;
		}
		if (bCurrentStateInfo.fullPathHash == isR_punch_BHash) 
		{	
			isR_punch_B = true;
			isB_attacking = true;
		}
		else {
			isR_punch_B = false;
		}
		if (bCurrentStateInfo.fullPathHash == isKick_BHash) 
		{	
			isKick_B = true;
			isB_attacking = true;

		}
		else {
			isKick_B = false;
		}
		// Walking forward moves B toward negative z at 2.5 units per second. The else branch
		// writes false whenever B is not walking forward, so after it only walk-backward, the
		// super inverted kick or the attack block below can set isB_attacking true.
		if (bCurrentStateInfo.fullPathHash == isWalkFwd_BHash) {
			Robo_B.transform.position -= new Vector3 (0, 0, Time.deltaTime * 2.5f);
			isB_attacking = true;
		}
		else {
			isB_attacking = false;
		}
		
		// Walking backward moves B toward positive z at 2.6 units per second and clears A's
		// attacking flag.
		if (bCurrentStateInfo.fullPathHash == isWalkBwd_BHash) {

			Robo_B.transform.position += new Vector3 (0, 0, Time.deltaTime * 2.6f);

			isA_attacking = false;
			isB_attacking = true;
		}



		if (bCurrentStateInfo.fullPathHash == issuperInvertedKick_BHash) 
		{	
			isSuperInvertedKick_B = true;
			isB_attacking = true;

		}
		else {
			isSuperInvertedKick_B = false;
		}


		// Finisher phase while B's health is 1 to 20: only the super kick button shows, and A's
		// basic punch and kick parameters are forced off each step. Nothing here re-enables Kick,
		// Combo or R_Punch_A afterwards.
		if(health_A > 0 && lookatMe_B.health_B<21 && lookatMe_B.health_B >0)
		{
            superKick.gameObject.SetActive(true);
				flipKick.gameObject.SetActive(false);
				JabCross.gameObject.SetActive(false);
				LegSweep.gameObject.SetActive(false);
				Kick.gameObject.SetActive(false);
				Combo.gameObject.SetActive(false);
				R_Punch_A.gameObject.SetActive(false);
				Anim_A.SetBool("punchR",false);
				Anim_A.SetBool("Kick1",false);
		}
		else
		{
				superKick.gameObject.SetActive(false);
		}
		// Flip kick window: 5.5 to 6.9 units apart, with stock left and B above 20; outside it,
		// the parameter is cleared every step.
		if(disAB >= 5.5f && disAB <= 6.9f && PlayerPrefs.GetInt("FlipKicks")>0f && lookatMe_B.health_B>20)
		{
				flipKick.gameObject.SetActive(true);
		}
		else
		{
				flipKick.gameObject.SetActive(false);
						Anim_A.SetBool("FlipKick_A",false);
		}

		// Leg sweep window: 3 to 4.1 units, with stock left.
		if(disAB >= 3f && disAB <= 4.1f && PlayerPrefs.GetInt("LegSweeps")>0  && lookatMe_B.health_B>20)
		{
				LegSweep.gameObject.SetActive(true);
		}
		else
		{
				LegSweep.gameObject.SetActive(false);
				Anim_A.SetBool("LegSweep_A",false);
		}
		// Jab cross window: 3 up to 3.5 units, with no stock needed.
		if(disAB >= 3f && disAB < 3.5f && lookatMe_B.health_B>20)
		{
				JabCross.gameObject.SetActive(true);
		}
		else
		{
				JabCross.gameObject.SetActive(false);
				Anim_A.SetBool("JabCross",false);
		}

		// B's own ranges: 3.3 to 4.1 units allows B's leg sweep or kick, and 2.9 up to 3.3 counts
		// as A being in close range.
		if(disAB >= 3.3f && disAB <= 4.1f){
			LegSweep_B_enabled = true;
		}
		else{
			LegSweep_B_enabled = false;
		}

		if(disAB >= 2.9f && disAB < 3.3f){
			isSuperInvertedKick_B_enabled = true;
            isA_inRange = true;
		}
		else{
			isA_inRange = false;
			isSuperInvertedKick_B_enabled = false;

		}
		//////////Robo_B's Attacks////
		if(isB_can_Hit && isClick_enable && lookatMe_B.health_B > 0 && health_A >0){
			isB_attacking = true;
						if(LegSweep_B_enabled == true ){
							int rand = Random.Range (0,2);
							Robo_A.transform.localPosition = new Vector3(-0.5434605f, 0, 0.5314474f);
							Debug.Log(" no is : "+ rand);
							if(rand == 0)
							{
								StopCoroutine("LegSweep_B");
								StartCoroutine("LegSweep_B");
							}else if(rand ==1)
							{
								StopCoroutine("Kick_BB");
								StartCoroutine("Kick_BB");
							}
						}

		}
		// Close-range timer: it advances only while both robots are idle, A is in close range and
		// B is above 20. It fires when the counter reaches Delay_Punch_B, then restarts from 0.
		// Progress is kept when the conditions lapse.
		if(isA_Idle == true && isB_Idle == true && isA_inRange == true && health_A> 0 && lookatMe_B.health_B >20){
			if(BPunchDelayCounter >= Delay_Punch_B){
				B_Can_Punch = true;
				BPunchDelayCounter = 0;
			}else if(BPunchDelayCounter < Delay_Punch_B){
				B_Can_Punch = false;
			}

			BPunchDelayCounter += Time.fixedDeltaTime;
		}else{
			B_Can_Punch = false;
		}
		if(B_Can_Punch){
			// Coin flip between a right punch and a super inverted kick.
			int rand = Random.Range (0,2);
			if(rand ==0)
			{
				StopCoroutine("R_Punchh_B");
				StartCoroutine("R_Punchh_B");
			}else if(rand ==1)
			{
				StopCoroutine("superInvertedKick_B");
				StartCoroutine("superInvertedKick_B");
			}
			if(FlyingKnee_B_enabled == true)
			{
				StopCoroutine(FlyingKnee_B());
				StartCoroutine(FlyingKnee_B());
			}
		}

	}

	/// <summary>
	/// B's attack coroutines all follow the same pattern: raise the Animator bool and sound flag,
	/// wait, then clear both. Restarting one by name resets its timer while the bool stays true.
	/// </summary>
	IEnumerator LegSweep_B(){
		PlayLegSweepSound_B = true;
		Anim_B.SetBool("LegSweep_B",true);

		yield return new WaitForSeconds(1f);
		Anim_B.SetBool("LegSweep_B",false);
		PlayLegSweepSound_B = false;
		yield return null;
	}
	IEnumerator R_Punchh_B(){
		PlayPunchSound_B = true;
		Anim_B.SetBool("R_Punch_B",true);
		yield return new WaitForSeconds(1.3f);
		Anim_B.SetBool("R_Punch_B",false);
		PlayPunchSound_B = false;
		yield return null;
	}


	IEnumerator BurstOfPunches_BB(){
		Anim_B.SetBool("BurstOfPunches_B",true);
		yield return new WaitForSeconds(1f);
		Anim_B.SetBool("BurstOfPunches_B",false);
		yield return null;
	}
	/// <summary>
	/// Below scene 10 the kick lasts 1.3 s; from scene 10 on it lasts 0.6 s.
	/// </summary>
	IEnumerator Kick_BB(){
        float wait = 0f;
        if(LevelManager.ActiveSceneNo < 10)
        {
            wait = 1.3f;
        }else if(LevelManager.ActiveSceneNo >= 10)
        {
            wait = 0.6f;
        }
        Debug.Log(" wait is "+wait);
        PlayFaceKickSound_B = true;

        Anim_B.SetBool("Kick_B",true);
		

		yield return new WaitForSeconds(wait);
		Anim_B.SetBool("Kick_B",false);
		PlayFaceKickSound_B = false;
		yield return null;
	}
	IEnumerator superInvertedKick_B(){
		PlayInvertedKickSound_B = true;
		Anim_B.SetBool("superInvertedKick_B",true);
		yield return new WaitForSeconds(0.8f);
		Anim_B.SetBool("superInvertedKick_B",false);
		PlayInvertedKickSound_B = false;
		yield return null;
	}
	IEnumerator FlyingKnee_B(){
		Anim_B.SetBool("FlyingKnee_BHit",true);
		yield return new WaitForSeconds(0.8f);
		Anim_B.SetBool("FlyingKnee_BHit",false);
		yield return null;
	}
	IEnumerable waitCO(){
		Debug.Log (" I am in WaitCo:  " + B_Can_Punch);
		yield return new WaitForSeconds(0.2f);
		B_Can_Punch = true;
		yield return null;
	}
}
