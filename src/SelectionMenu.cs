/*
 * Drives a robot selection menu. The player moves from their own robot panel to an opponent
 * carousel, steps through opponents, and opens the matching levels panel, paying from a cash
 * balance in PlayerPrefs to unlock the second and third opponents. The static RoboNo is the shared
 * cursor: NextBtn and BackBtn change it, ActivateOppRobot shows the chosen model and its
 * navigation buttons, and OppLevelPanelActive and Update read it to choose panels and price text.
 * Ads are requested on start and before the levels panel, and a finished rewarded video adds 100
 * to the balance. Update also refreshes the cash label and the spec panel every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SelectionMenu : MonoBehaviour {
    public GameObject[] OppRobo;
    public GameObject SpecParentPenal;
    public GameObject[] SpecsPenal;
    public GameObject OppoPanel, PlayerPanel;
    public Button oppBackBtn;
    /// <summary>
    /// Index of the opponent on show. It is static, so it is shared across instances and outlives
    /// this object; Start resets it to 0.
    /// </summary>
    public static int RoboNo;
    public GameObject Backbtn, Nextbtn, MyRobot, OppParent;
    int sel;
    public GameObject[] LevelsPanel;
    public GameObject LevelsParent;
    public GameObject BuyCoinsObjSW,BuyCoinsObjMirage;
    public GameObject BuyBtn;
    public Text COINS;
    /// <summary>
    /// Objects hidden according to PlayerPrefs counts stored under the same key names, UOR, USWR
    /// and UMR; see Start and Update.
    /// </summary>
    public GameObject[] UOR, USWR , UMR;
    public GameObject LoadingImage;
    public Light OppBGLight;
    public Text SWNotEnoughCashText, MirageNotEnoughCashText, SuccessfullyUnlocked;
    void Start () {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        // This is reset before ActivateOppRobot, so the carousel always opens on the first
        // opponent.
        RoboNo = 0;
        // SpecsPenal must hold at least three panels; all start hidden, and Update then shows the
        // one matching the active opponent.
        for (int i = 0; i < 3; i++)
        {
            SpecsPenal[i].SetActive(false);

        }
        oppBackBtn.gameObject.SetActive(false);
        OppParent.SetActive(false);
        ActivateOppRobot(RoboNo);
        LevelsParent.SetActive(false);
        BuyCoinsObjSW.SetActive(false);
        LoadingImage.SetActive(false);
        // Cash is an int under LevelCashPref; a missing key reads as 0, so the label shows "0$".
        COINS.text = PlayerPrefs.GetInt("LevelCashPref") + "$";
        SWNotEnoughCashText.text = "STATUS : LOCKED";
        MirageNotEnoughCashText.text = "STATUS : LOCKED";
        SuccessfullyUnlocked.text = " ";
        // Hides the first N entries, where N is the stored count; with UOR = 3, entries 0, 1 and 2
        // are hidden. The count must not exceed the array length. The same rule applies to USWR
        // and UMR below.
        if (PlayerPrefs.GetInt("UOR") >= 1)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("UOR") - 1); i++)
            {
                
                UOR[i].SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("USWR") >= 1)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("USWR") - 1); i++)
            {                  
                USWR[i].SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("UMR") >= 1)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("UMR") - 1); i++)
            {             
                UMR[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Switches from the player's robot view to the opponent carousel; OppBackDown reverses these
    /// steps.
    /// </summary>
    public void PlayerSelBtn()
    {
        OppoPanel.SetActive(true);
        MyRobot.SetActive(false);
        OppParent.SetActive(true);

        PlayerPanel.SetActive(false);
        sel += 1;
        SpecParentPenal.SetActive(true);

    }


    public void NextBtn()
    {
        if (RoboNo < 3)
        {
            RoboNo++;
            ActivateOppRobot(RoboNo);
        }
    }
    public void BackBtn()
    {
        // Stops at 0, so pressing back on the first opponent does nothing.
        if (RoboNo > 0)
        {
            RoboNo--;
            ActivateOppRobot(RoboNo);
        }
    }
    /// <summary>
    /// Shows only OppRobo[index]. At index 0, Backbtn is hidden and Nextbtn shown; at 1 both are
    /// shown; at 2 Nextbtn is hidden. oppBackBtn is visible only at 0, the reverse of Backbtn.
    /// </summary>
    public void ActivateOppRobot(int index)
    {
        if (index == 0)
        {
            oppBackBtn.gameObject.SetActive(true);
        }
        else
        {
            oppBackBtn.gameObject.SetActive(false);
        }
        for (int i = 0; i < OppRobo.Length; i++)
        {   
            if (i == index)
            {
                OppRobo[i].SetActive(true);
            }
            else
            {
                OppRobo[i].SetActive(false);
            }
            // The button settings sit inside the loop, so with an empty OppRobo they are not
            // changed at all.
            if (index == 0)
            {
                Backbtn.SetActive(false);
                Nextbtn.SetActive(true);
            }
            else if (index == 1)
            {
                SpecParentPenal.SetActive(true);
                Nextbtn.SetActive(true);
                Backbtn.SetActive(true);
            }
            else if (index == 2)
            {
                SpecParentPenal.SetActive(true);
                Nextbtn.SetActive(false);
                Backbtn.SetActive(true);
            }

        }


    }
    /// <summary>
    /// Undoes PlayerSelBtn, returning to the player's robot and hiding the spec panels' parent.
    /// </summary>
    public void OppBackDown()
    {
        OppoPanel.SetActive(false);
        PlayerPanel.SetActive(true);
        OppParent.SetActive(false);
        MyRobot.SetActive(true);
        SpecParentPenal.SetActive(false);
    }
    public void LoadScene(int n)
    {
        LoadingImage.SetActive(true);
        // n is a build index in the scene list.
        SceneManager.LoadScene(n);

    }
    /// <summary>
    /// An ad is requested first, whatever the choice. Opponent 0 always opens its levels panel.
    /// Opponents 1 and 2 open theirs only once ActiveSW or ActiveMirage is nonzero; otherwise their
    /// buy prompt is shown instead.
    /// </summary>
    public void OppLevelPanelActive()
    {
                ShowAd();
        if (RoboNo == 0)
        {
            LevelsParent.SetActive(true);
            LevelsPanel[0].SetActive(true);
            LevelsPanel[1].SetActive(false);
            LevelsPanel[2].SetActive(false);
        }
        if (RoboNo == 1)
        {
            if (PlayerPrefs.GetInt("ActiveSW") == 0)
            {
                BuyCoinsObjSW.SetActive(true);
                LevelsParent.SetActive(false);
            }
            else
            {
                LevelsParent.SetActive(true);
                LevelsPanel[1].SetActive(true);
                LevelsPanel[0].SetActive(false);
                LevelsPanel[2].SetActive(false);
            }
        }
        if (RoboNo == 2)
        {
            if (PlayerPrefs.GetInt("ActiveMirage") == 0)
            {
                BuyCoinsObjMirage.SetActive(true);
                LevelsParent.SetActive(false);
            }
            else
            {
                LevelsParent.SetActive(true);
                LevelsPanel[2].SetActive(true);
                LevelsPanel[0].SetActive(false);
                LevelsPanel[1].SetActive(false);
            }
        }

    }
    /// <summary>
    /// Unlocks opponent 1 for 6000. The price is taken from the balance and ActiveSW is set to 1,
    /// which OppLevelPanelActive and Update read later; with 6500 the balance becomes 500. With too
    /// little cash, the status text flashes for one second.
    /// </summary>
    public void BuyRobotSWBtn()
    {
        if (PlayerPrefs.GetInt("LevelCashPref") >= 6000)
        {
            PlayerPrefs.SetInt("LevelCashPref", PlayerPrefs.GetInt("LevelCashPref") - 6000);
            PlayerPrefs.SetInt("ActiveSW", 1);
            Debug.Log(" Balance Dollars  " + PlayerPrefs.GetInt("LevelCashPref"));
            LevelsParent.SetActive(true);
            BuyCoinsObjSW.SetActive(false);
            LevelsPanel[1].SetActive(true);
            LevelsPanel[2].SetActive(false);
        }
        else
        {
            LevelsParent.SetActive(false);
            LevelsPanel[1].SetActive(false);
            StopCoroutine(lockedBoxerCR(SWNotEnoughCashText));
            StartCoroutine(lockedBoxerCR(SWNotEnoughCashText));
        }
    }
    /// <summary>
    /// Same flow as BuyRobotSWBtn, for opponent 2 at 24000, setting ActiveMirage.
    /// </summary>
    public void BuyRobotMirageBtn()
    {
        if (PlayerPrefs.GetInt("LevelCashPref") >= 24000)
        {
            PlayerPrefs.SetInt("LevelCashPref", PlayerPrefs.GetInt("LevelCashPref") - 24000);
            PlayerPrefs.SetInt("ActiveMirage", 1);
            Debug.Log(" Balance Dollars  " + PlayerPrefs.GetInt("LevelCashPref"));
            LevelsParent.SetActive(true);
            BuyCoinsObjMirage.SetActive(false);
            LevelsPanel[1].SetActive(false);
            LevelsPanel[2].SetActive(true);
        }
        else
        {
            LevelsParent.SetActive(false);
            LevelsPanel[2].SetActive(false);
            StopCoroutine(lockedBoxerCR(MirageNotEnoughCashText));
            StartCoroutine(lockedBoxerCR(MirageNotEnoughCashText));
        }
    }

    public void ShowAd()
    {
        // Shows the default placement only if one is loaded; otherwise nothing happens.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();

        }
    }



    /// <summary>
    /// Plays the rewardedVideoZone placement with HandleShowResult as its callback. If that
    /// placement isn't ready and no ad is on screen, it falls back to the plain ad, which pays no
    /// reward.
    /// </summary>
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideoZone", options);
        }
        else if(!Advertisement.isShowing)
        {
            ShowAd();
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // Only a finished video credits 100 to LevelCashPref; Update shows the new balance in the
        // COINS label on the next frame.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                PlayerPrefs.SetInt("LevelCashPref", PlayerPrefs.GetInt("LevelCashPref") + 100);

                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");

                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");

                break;
        }
    }

    /// <summary>
    /// Same ad logic as ShowRewardedAd, then closes both buy prompts at once without waiting for
    /// the ad result.
    /// </summary>
    public void WatchVidPlayerSelection()
    {
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideoZone", options);
        }
        else if(!Advertisement.isShowing)
        {
            ShowAd();
        }
        BuyCoinsObjSW.SetActive(false);
        BuyCoinsObjMirage.SetActive(false);

    }
    public void OPPRoundBackbtn()
    {
        LevelsParent.SetActive(false);
        LevelsPanel[0].SetActive(false);
    }


    /// <summary>
    /// Shows the low-cash message for one second, then restores the locked status text.
    /// </summary>
    IEnumerator lockedBoxerCR(Text statusText)
    {
        statusText.text = "YOU'RE LOW ON CASH";
        yield return new WaitForSeconds(1f);
        statusText.text = "STATUS : LOCKED";
        yield return null;

    }


    // Update is called once per frame
    void Update () {
        // The price label follows the cursor and the unlock flags. Opponent 0 shows UNLOCKED,
        // opponent 1 shows 6000$ until ActiveSW is 1, and opponent 2 shows 24000$ until
        // ActiveMirage is 1. Any other stored value leaves the text as it was.
        if(RoboNo == 0)
        {
            SuccessfullyUnlocked.text = "UNLOCKED";
        }
        if (RoboNo == 1)
        {
            if (PlayerPrefs.GetInt("ActiveSW") == 0)
            {
                SuccessfullyUnlocked.text = "6000$";

            }           
            else if (PlayerPrefs.GetInt("ActiveSW") == 1)
            {
                SuccessfullyUnlocked.text = "UNLOCKED"; 
            }
        }
        if (RoboNo == 2)
        {
            if( PlayerPrefs.GetInt("ActiveMirage") == 0)
            {
                SuccessfullyUnlocked.text = "24000$"; 
            }            
            else if (PlayerPrefs.GetInt("ActiveMirage") == 1)
            {
                SuccessfullyUnlocked.text = "UNLOCKED";
            }
        }
        COINS.text = PlayerPrefs.GetInt("LevelCashPref") + "$";
        // Hides one fewer entry than Start does: with UOR = 3, Update hides entries 0 and 1 each
        // frame, while Start hid 0 to 2. Entries hidden in Start stay hidden, as nothing here
        // reactivates them.
        if (PlayerPrefs.GetInt("UOR") >= 2)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("UOR") - 2); i++)
            {
                UOR[i].SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("USWR") >= 2)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("USWR") - 2); i++)
            {
                USWR[i].SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("UMR") >= 2)
        {
            for (int i = 0; i <= (PlayerPrefs.GetInt("UMR") - 2); i++)
            {
                UMR[i].SetActive(false);
            }
        }
        // Picks the spec panel from whichever opponent model is active in the hierarchy, checking
        // 0, 1 and 2 in order. If none is active, for example while OppParent is hidden, the
        // panels keep their last state.
        if (OppRobo[0].activeInHierarchy)
        {
            SpecsPenal[0].SetActive(true);
            SpecsPenal[1].SetActive(false);
            SpecsPenal[2].SetActive(false);

        }
        else if (OppRobo[1].activeInHierarchy)
        {
            SpecsPenal[0].SetActive(false);
            SpecsPenal[1].SetActive(true);
            SpecsPenal[2].SetActive(false);

        }
        else if (OppRobo[2].activeInHierarchy)
        {
            SpecsPenal[0].SetActive(false);
            SpecsPenal[1].SetActive(false);
            SpecsPenal[2].SetActive(true);

        }

    }
}
