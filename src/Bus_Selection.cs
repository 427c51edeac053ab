/*
 * Drives the main menu: it switches which canvas is shown (play screen, store, story, level list,
 * vehicle selection), keeps the coin balance in PlayerPrefs "score" and mirrors it into every
 * label in ak, and lets the player browse and buy vehicles. Awake publishes the instance in bs,
 * and Start seeds the balance on first launch and rebuilds the story-mode UI from the saved
 * "story" value. Update then keeps the ani2 "main" flag in step with whether the play screen is
 * shown. The PlayerPrefs keys "story", "tractor", "buytractor1" and "buytractor2" persist between
 * sessions and shape the menu on the next launch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;


public class Bus_Selection : MonoBehaviour {
    public AudioSource button;
    public GameObject Selectbutton;
    public GameObject stor1;
    public GameObject stor2;
    public GameObject stor3;
    public GameObject[] stor2Items;
    public GameObject[] stor1Items;
    public Canvas LevelCanvas;
    public Canvas playscreen;
    public Canvas storycanvas;
    public Canvas store;
    public Canvas tractor_selection;
    public Canvas coinpurchase;
    public GameObject settings;
    public Animator ani;
    public Animator ani2;
    public Text[] ak;
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one reached through this static.
    /// </summary>
    public static Bus_Selection bs;
    public GameObject reward;
    /// <summary>
    /// Entries 0–2 are the browsable vehicles; right() and left() switch 3, 4 and 5 on together
    /// with 0, 1 and 2 respectively.
    /// </summary>
    public GameObject[] tract;
    public Button rightbtn;
    public Button leftbtn;
    public GameObject selectbtn;
    public GameObject buy1;
    public GameObject buy2;
    public GameObject[] lvloff;
    /// <summary>
    /// Triggered by either purchase method when the balance is below the price.
    /// </summary>
    public Animator notEnoughCoins;
    public Scrollbar sb;
    public Animator blackBGAnimator;

    private void Awake()
    {
        bs = this;
        // Time scale and audio pause are global, so a value left by an earlier scene would
        // otherwise carry into this menu.
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    public void anifalse()
    {
        ani2.SetBool("main", false);

        Debug.Log("falsssssss");
    }
    public void anitrue()
    {

        ani2.SetBool("main", true);
    }
    /// <summary>
    /// Called after each purchase so that every label shows the reduced balance.
    /// </summary>
    public void scoreset()
    {
        for (int i = 0; i < ak.Length; i++)
        {

            ak[i].text = PlayerPrefs.GetInt("score").ToString();

        }
    }

    /// <summary>
    /// Most navigation methods call this, so leaving the play screen also dismisses the
    /// first-launch reward panel and sets "Menu Banner Allowed" to 1.
    /// </summary>
    public void cross()
    {
        reward.SetActive(false);
        PlayerPrefs.SetInt("Menu Banner Allowed", 1);
    }

    // Use this for initialization
    void Start()
    {
        // Browsing starts at entry 0, which left() treats as the first vehicle, so there is
        // nothing to the left yet.
        leftbtn.interactable = false;
		ani2.SetBool("main", true);

		// The key is missing only on first launch. The balance is then seeded with 20000 coins,
		// which is below both vehicle prices (25000 and 40000), and the reward panel is shown over
		// a black background.
		if (!PlayerPrefs.HasKey ("score")) {
			PlayerPrefs.SetInt ("score", 20000);
            reward.SetActive(true);
            blackBGAnimator.SetTrigger("Show Black BG");
        }
		for (int i = 0; i < ak.Length; i++) {
			ak [i].text = PlayerPrefs.GetInt ("score").ToString ();
		}
		// Values 1, 2 and 3 repeat the UI changes made by story1, story2 and story3, so a relaunch
		// shows the last chosen mode; 0, the value for a missing key, leaves the scene defaults.
		if (PlayerPrefs.GetInt ("story") == 1) {
            foreach (GameObject x in stor1Items)
                x.SetActive(false);
            foreach (GameObject x in stor2Items)
                x.SetActive(false);
            stor3.SetActive (true);
			lvloff [0].SetActive (false);
			lvloff [1].SetActive (false);
			lvloff [2].SetActive (false);

		}
		if (PlayerPrefs.GetInt ("story") == 2) {
            foreach (GameObject x in stor1Items)
                x.SetActive(false);
            Selectbutton.SetActive (false);
            foreach (GameObject x in stor2Items)
                x.SetActive(false);
            stor3.SetActive (true);
			lvloff [0].SetActive (true);
			lvloff [1].SetActive (true);
			lvloff [2].SetActive (true);

		}
		if (PlayerPrefs.GetInt ("story") == 3) {
            stor3.SetActive (true);
            foreach (GameObject x in stor2Items)
                x.SetActive(true);
            foreach (GameObject x in stor1Items)
                x.SetActive(true);
            Selectbutton.SetActive (true);
			lvloff [0].SetActive (true);
			lvloff [1].SetActive (true);
			lvloff [2].SetActive (true);

		}

    }
    public void settingfun()
    {
        // Also calls cross, so opening settings dismisses the reward panel.
        button.Play();
        settings.SetActive(true);
        ani.SetBool("up", true);
        cross();

    }
    public void settingoff()
    {
        button.Play();
        settings.SetActive(true);
        ani.SetBool("up", false);
    }


    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so any "main" value set elsewhere (anitrue, anifalse, the
        // navigation methods) is replaced on the next frame by the play screen's enabled state.
        if (playscreen.enabled == true)
            ani2.SetBool("main", true);
        if (playscreen.enabled == false)
            ani2.SetBool("main", false);
    }
    public void economyadd()
    {
        playscreen.enabled = false;
        store.enabled = true;
        cross();
        // PlayerPrefs.GetInt returns 0 for a missing key, so the click sound plays unless
        // "SoundOnOff" has been set to a non-zero value.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

    }
    public void back2mainfromstore()
    {
        playscreen.enabled = true;
        storycanvas.enabled = false;
        store.enabled = false;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }
    /// <summary>
    /// Returns from the level list to the story list without touching the play screen.
    /// </summary>
    public void back()
    {
        LevelCanvas.enabled = false;
        storycanvas.enabled = true;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

    }
    public void back2MAIN()
    {
        playscreen.enabled = true;
        storycanvas.enabled = false;
        tractor_selection.enabled = false;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }
    /// <summary>
    /// Resets the level list's scrollbar to its start, saves mode 1 and hides both item groups. The
    /// three lvloff objects are switched off here, while story2 and story3 switch them on.
    /// </summary>
    public void story1()
    {
        sb.value = 0;
        button.Play();
        PlayerPrefs.SetInt("story", 1);
        foreach (GameObject x in stor1Items)
            x.SetActive(false);
        foreach (GameObject x in stor2Items)
            x.SetActive(false);
        stor3.SetActive (true);
		Levels.le.levelstart ();
		storycanvas.enabled = false;
		LevelCanvas.enabled = true;

        lvloff[0].SetActive (false);
		lvloff [1].SetActive (false);
		lvloff [2].SetActive (false);

    }
    /// <summary>
    /// Like story1, but it also hides Selectbutton and switches the lvloff objects on.
    /// </summary>
    public void story2()
    {
        sb.value = 0;
        button.Play();
        PlayerPrefs.SetInt("story", 2);
        foreach (GameObject x in stor1Items)
            x.SetActive(false);
        foreach (GameObject x in stor2Items)
            x.SetActive(false);
        stor3.SetActive (true);
        Selectbutton.SetActive(false);
        storycanvas.enabled = false;
        LevelCanvas.enabled = true;
        Levels.le.levelstart ();
		lvloff [0].SetActive (true);
		lvloff [1].SetActive (true);
		lvloff [2].SetActive (true);

    }
    /// <summary>
    /// The only mode that shows both item groups and Selectbutton.
    /// </summary>
    public void story3()
    {
        sb.value = 0;
        button.Play();
        PlayerPrefs.SetInt("story", 3);
        stor3.SetActive (true);
        foreach (GameObject x in stor2Items)
            x.SetActive(true);
        foreach (GameObject x in stor1Items)
            x.SetActive(true);
        storycanvas.enabled = false;
        LevelCanvas.enabled = true;
        Levels.le.levelstart ();
		Selectbutton.SetActive (true);
		lvloff [0].SetActive (true);
		lvloff [1].SetActive (true);
		lvloff [2].SetActive (true);
	}
    /// <summary>
    /// Confirms the shown vehicle: it opens the story list and saves the index of the visible entry
    /// to "tractor".
    /// </summary>
    public void tractorselection()
    {
        tractor_selection.enabled = false;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        storycanvas.enabled = true;
        ani2.SetBool("main", false);
        playscreen.enabled=false;
        cross();
        // The checks run in order, so if more than one entry were active the highest index would
        // be saved. If none is active, the previous "tractor" value stays.
        if (tract[0].activeInHierarchy)
        {
            PlayerPrefs.SetInt("tractor", 0);
        }
        if (tract[1].activeInHierarchy)
        {
                PlayerPrefs.SetInt("tractor", 1);
        }
        if (tract[2].activeInHierarchy)
        {
            PlayerPrefs.SetInt("tractor", 2);
        }

    }
    public void back2tractorselection()
    {
        tractor_selection.enabled = true;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        storycanvas.enabled = false;
        ani2.SetBool("main", false);
        playscreen.enabled = false;
        cross();

    }
    /// <summary>
    /// For example, a balance of 30000 becomes 5000 and "buytractor1" is set to 1. The "tractor"
    /// key is not written here; that happens only in tractorselection.
    /// </summary>
    public void buytractor1()
    {
        // With exactly 25000 the purchase succeeds and leaves 0.
        if (PlayerPrefs.GetInt("score") >= 25000)
        {
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 25000);
            PlayerPrefs.SetInt("buytractor1", 1);
            scoreset();
            selectbtn.SetActive(true);
            buy1.SetActive(false);
            buy2.SetActive(false);
        }
        else
        {
            notEnoughCoins.SetTrigger("Not Enough Coins");
        }
    }
    public void buytractor2()
    {
        // The same flow as buytractor1, with a price of 40000 and the "buytractor2" flag.
        if (PlayerPrefs.GetInt("score") >= 40000)
        {
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 40000);
            PlayerPrefs.SetInt("buytractor2", 1);
            scoreset();
            selectbtn.SetActive(true);
            buy1.SetActive(false);
            buy2.SetActive(false);
        }
        else
        {
            notEnoughCoins.SetTrigger("Not Enough Coins");
        }
    }
    /// <summary>
    /// Steps the carousel 0→1→2. The saved ownership flag for the target entry decides whether the
    /// select button or that entry's buy button is shown. When entry 2 is already shown, neither
    /// branch matches and only the click sound plays.
    /// </summary>
    public void right()//swipe right
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        if (tract[0].activeInHierarchy)
        {

            // Moving to entry 1 depends on "buytractor1"; both branches show the same vehicle and
            // enable the left button.
            if (PlayerPrefs.GetInt("buytractor1").Equals(1))
            {
                selectbtn.SetActive(true);
                buy1.SetActive(false);
                buy2.SetActive(false);
                tract[0].SetActive(false);
                tract[1].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(true);
                tract[5].SetActive(false);

                leftbtn.interactable = true;
               
            }
            else

            {
                tract[0].SetActive(false);
                tract[1].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(true);
                tract[5].SetActive(false);
                leftbtn.interactable = true;
                selectbtn.SetActive(false);
                buy1.SetActive(true);
                buy2.SetActive(false);
                Debug.Log("trac 1");
            }
        }
        else if (tract[1].activeInHierarchy)
        {

            // Entry 2 is the last, so the right button is disabled on arrival whether or not it is
            // owned.
            if (PlayerPrefs.GetInt("buytractor2").Equals(1))
            {
                selectbtn.SetActive(true);
                buy1.SetActive(false);
                buy2.SetActive(false);
                tract[1].SetActive(false);
                tract[2].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(false);
                tract[5].SetActive(true);
                rightbtn.interactable = false;


            }

            else
            {
                tract[1].SetActive(false);
                tract[2].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(false);
                tract[5].SetActive(true);
                rightbtn.interactable = false;
                selectbtn.SetActive(false);
                buy2.SetActive(true);
                buy1.SetActive(false);
                Debug.Log("trac 2");
            }
        }

    }

    /// <summary>
    /// Steps the carousel 2→1→0. Arriving at entry 1 checks "buytractor1" to choose between the
    /// select and buy buttons.
    /// </summary>
    public void left()//swipe left
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }


        if (tract[2].activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("buytractor1").Equals(1))
            {
                selectbtn.SetActive(true);
                buy1.SetActive(false);
                buy2.SetActive(false);
                tract[2].SetActive(false);
                tract[1].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(true);
                tract[5].SetActive(false);
                rightbtn.interactable = true;
               
            }
            else {
                tract[2].SetActive(false);
                tract[1].SetActive(true);
                tract[3].SetActive(false);
                tract[4].SetActive(true);
                tract[5].SetActive(false);
                rightbtn.interactable = true;
                selectbtn.SetActive(false);
                Debug.Log( PlayerPrefs.GetInt("buytractor1"));
                Debug.Log("elseeeeeeeee");
                if (PlayerPrefs.GetInt("buytractor1").Equals(1))
                {
                    buy1.SetActive(false);
                    selectbtn.SetActive(true);

                }
                if (PlayerPrefs.GetInt("buytractor1").Equals(0))
                {
                    Debug.Log("apni conditionnn");
                    buy1.SetActive(true);
                    selectbtn.SetActive(false);
                }
                buy2.SetActive(false);
                Debug.Log("trac 1");
            }
        }
        else if (tract[1].activeInHierarchy)
        {
            // Arriving at entry 0 shows the select button and hides both buy buttons in either
            // branch, so entry 0 needs no purchase. The left button is disabled because entry 0 is
            // the first.
            if (PlayerPrefs.GetInt("buytractor1").Equals(1))
            {
                selectbtn.SetActive(true);
                buy1.SetActive(false);
                buy2.SetActive(false);
                tract[1].SetActive(false);
                tract[0].SetActive(true);
                tract[3].SetActive(true);
                tract[4].SetActive(false);
                tract[5].SetActive(false);
                leftbtn.interactable = false;
               
            }
            else
            {
                tract[1].SetActive(false);
                tract[0].SetActive(true);
                tract[3].SetActive(true);
                tract[4].SetActive(false);
                tract[5].SetActive(false);
                leftbtn.interactable = false;
                selectbtn.SetActive(true);
                buy1.SetActive(false);
                buy2.SetActive(false);
              
                Debug.Log("trac 0");
            }
        }

    }
    /// <summary>
    /// Opens the vehicle selection canvas from the play screen and dismisses the reward panel.
    /// </summary>
    public void BusSelect()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        tractor_selection.enabled = true;
        ani2.SetBool("main", false);
        playscreen.enabled = false;
        cross();
    }
}
