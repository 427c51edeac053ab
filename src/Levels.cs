/*
 * Runs a level-select screen for three story tracks. The active track comes from the PlayerPrefs
 * int "story", and progress, purchases and the coin balance "score" all live in PlayerPrefs. Awake
 * unlocks buttons up to a per-story lock counter. Each LevelN handler stores the chosen level,
 * then gam decides what happens next: if the stored purchase number is below the level, it opens
 * the store canvas with that level's item, otherwise it schedules a scene load. pay spends score
 * and raises the purchase number so the next gam call passes. Loads go through sceneload and a
 * delayed scecall, started by gam or by Update once extra[1] is active.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

/// <summary>
/// Awake publishes the instance through the static le, so if more than one copy wakes, le refers to
/// the last one. Start and Update index extra[0] and extra[1], so the Inspector must give extra at
/// least two entries.
/// </summary>
public class Levels : MonoBehaviour
{
    /// <summary>
    /// Canvas shown while a scene load is pending. gam, Update and sceneload all enable it, and
    /// nothing in this class disables it, because the later scene load replaces the scene it
    /// belongs to.
    /// </summary>
    public Canvas loading;
    /// <summary>
    /// Canvas that gam enables, while disabling level, when the chosen level's item has not been
    /// bought; levelback reverses both.
    /// </summary>
    public Canvas store;
    /// <summary>
    /// Level-select canvas. It and store are always toggled as a pair by gam's store branch and by
    /// levelback.
    /// </summary>
    public Canvas level;
    public GameObject[] btn;
    public GameObject[] btn1;
    /// <summary>
    /// Level buttons shared by every story track. levelstart makes the first lock-counter-minus-one
    /// of them interactable, and lockfun makes all of them non-interactable. Each entry needs a
    /// Button component, since GetComponent&lt;Button&gt;() is dereferenced directly.
    /// </summary>
    public GameObject[] btn2;

    public GameObject[] loc;
    public GameObject[] loc1;
    /// <summary>
    /// Lock overlays paired by index with btn2: levelstart hides loc2[i] when it enables btn2[i],
    /// and lockfun shows it again. It must be at least as long as btn2 for lockfun to reach the end
    /// of its loop.
    /// </summary>
    public GameObject[] loc2;

    public AudioSource button;

    /// <summary>
    /// Static handle to the most recently awakened instance. It is assigned first thing in Awake,
    /// so other scripts can use it from their own Start, which Unity runs after the Awake calls of
    /// the scene's objects.
    /// </summary>
    public static Levels le;

    /// <summary>
    /// Story 3 item objects, indexed directly by LevelNumber2 in gam. Index 0 is never touched
    /// there, and the array needs at least 20 entries because 19 is the highest level gam shows a
    /// story 3 item for.
    /// </summary>
    public GameObject[] attachment;
    /// <summary>
    /// Story 2 item objects, also indexed directly by level number. gam reaches index 13, so at
    /// least 14 entries are needed.
    /// </summary>
    public GameObject[] attachment1;
    public GameObject[] attachment0;

    /// <summary>
    /// Button whose image expectioncae swaps to newSprite once story 3's lock counter reaches 2.
    /// </summary>
    public Button currentButton;
    public Sprite newSprite;

    /// <summary>
    /// Counts gam calls. Being static, it is shared by all instances and keeps its value across
    /// scene loads for the life of the process. It is not written to PlayerPrefs, so it starts
    /// again from 0 on the next launch.
    /// </summary>
    public static int adsnumb = 0;

    /// <summary>
    /// Object that playerna activates only when a saved name exists; otherwise it keeps whatever
    /// active state the scene gave it.
    /// </summary>
    public GameObject playername;
    /// <summary>
    /// Text that receives the string stored under the key GoldAmount.
    /// </summary>
    public Text player;
    /// <summary>
    /// Canvas opened by storepurchase and closed by storeback. It is separate from store, which gam
    /// and levelback toggle.
    /// </summary>
    public Canvas storcanvas;

    public GameObject[] attach1;
    public GameObject[] attach2;
    /// <summary>
    /// Story 1 item objects. Unlike attachment and attachment1, gam indexes this array with
    /// LevelNumber minus one. So level 1 uses index 0 and level 10 uses index 9, which means at
    /// least 10 entries are needed.
    /// </summary>
    public GameObject[] attach3;

    /// <summary>
    /// Static one-shot flag. When Start finds it set, it enables Bus_Selection.bs.storycanvas,
    /// disables Bus_Selection.bs.LevelCanvas and clears the flag, so each setting causes exactly
    /// one switch.
    /// </summary>
    public static bool last_level;
    /// <summary>
    /// extra[0] is hidden by Start and storeback; extra[1] is polled every frame by Update to start
    /// a scene load.
    /// </summary>
    public GameObject[] extra;

    /// <summary>
    /// Guard for Update, set after the first load it starts so later frames with extra[1] still
    /// active queue nothing more. Nothing in this class sets it back to false.
    /// </summary>
    public bool scenelod = false;
    /// <summary>
    /// Objects that lockfun deactivates when it locks every button.
    /// </summary>
    public GameObject[] levelsLocked;

    /// <summary>
    /// Animator that pay gives the trigger "Not Enough Coins" whenever the balance is below the
    /// item's price. The trigger name must match a parameter in its controller.
    /// </summary>
    public Animator notEnoughCoinsForItems;

    /// <summary>
    /// Deactivates every object in attach1 and attach2. attach3, attachment and attachment1 are
    /// left as they are, so item objects that gam activated stay active.
    /// </summary>
    public void attachmentsfalse()
    {
        for (int i = 0; i < attach1.Length; i++)
        {
            attach1[i].SetActive(false);
        }
        for (int i = 0; i < attach2.Length; i++)
        {
            attach2[i].SetActive(false);
        }
    }
    /// <summary>
    /// Puts every level button back into the locked state and hides the levelsLocked objects. The
    /// loop is bounded by btn2.Length but also indexes loc2. If loc2 is shorter than btn2, it
    /// throws IndexOutOfRangeException partway, and the buttons after that point are left
    /// unchanged.
    /// </summary>
    public void lockfun()
    {

        for (int i = 0; i < btn2.Length; i++)
        {
            btn2[i].GetComponent<Button>().interactable = false;
            loc2[i].SetActive(true);
        }
        foreach (GameObject item in levelsLocked)
        {
            item.SetActive(false);
        }



    }

    /// <summary>
    /// Unity runs this after every Awake, so levelstart has already applied the unlock state before
    /// the cursor, extra[0] and the story canvas are set here.
    /// </summary>
    void Start()
	{
        // Unlocks the cursor, whatever lock state it had on entering the scene, so the pointer can
        // reach the menu buttons.
        Cursor.lockState = CursorLockMode.None;
        // extra[0] starts hidden each time this object starts; storeback hides it again later.
        extra[0].SetActive(false);
        // last_level is static, so code that ran before this scene loaded can set it. Clearing it
        // right after use makes the canvas switch happen only once per setting.
        if (last_level)
        {
            Bus_Selection.bs.storycanvas.enabled = true;
            Bus_Selection.bs.LevelCanvas.enabled = false;
            last_level = false;
        }
        playerna();

    }
    /// <summary>
    /// Shows the stored player name. When the key GoldAmount has never been saved, nothing changes:
    /// playername keeps its scene state and player keeps its text.
    /// </summary>
    public void playerna()
    {
        if (PlayerPrefs.HasKey("GoldAmount"))
        {
            playername.SetActive(true);
            // The value is read with GetString from GoldAmount and shown as stored, with no
            // formatting.
            player.text = PlayerPrefs.GetString("GoldAmount");
        }
    }

    /// <summary>
    /// Unity calls this before any Start, so le and the unlocked buttons are ready by the time
    /// other scripts start.
    /// </summary>
    void Awake()
    {
        // Assigned before levelstart, so le is already set even if levelstart throws on a short
        // btn2 or loc2 array.
        le = this;
        // levelstart reads only the lock and level keys, so it does not depend on the atch
        // defaults written below.
        levelstart();
        // GetInt already returns 0 for a missing key, so these writes do not change what later
        // reads see. They only make HasKey true for the purchase numbers atch, atch1 and atch2,
        // which gam compares with the level number.
        if (!PlayerPrefs.HasKey("atch"))
        {
            PlayerPrefs.SetInt("atch", 0);

        }
        if (!PlayerPrefs.HasKey("atch1"))
        {
            PlayerPrefs.SetInt("atch1", 0);

        }
        if (!PlayerPrefs.HasKey("atch2"))
        {
            PlayerPrefs.SetInt("atch2", 0);

        }
    }
    /// <summary>
    /// Swaps currentButton's sprite to newSprite once lockNumb2 is 2 or more, whatever the current
    /// story. Below 2, including a missing key read as 0, nothing changes. It never puts the
    /// earlier sprite back.
    /// </summary>
    public void expectioncae()
    {
        if (PlayerPrefs.GetInt("lockNumb2") >= 2)
        {

            Debug.Log("llllllkkk");
            currentButton.image.sprite = newSprite;

        }
    }

    public void addfalse()
    {
    }

    /// <summary>
    /// For the story in the story key, raises that story's lock counter to its current level number
    /// if the counter is lower, then unlocks the first counter-minus-one buttons. Example: story 2
    /// with lockNumb1 3 and LevelNumber1 5 raises lockNumb1 to 5 and unlocks btn2[0] to btn2[3]. A
    /// later, smaller LevelNumber1 never lowers the counter. Story values outside 1 to 3 unlock
    /// nothing.
    /// </summary>
    public void levelstart()
	{
        // The three story checks are separate ifs, but the story key is not written here, so at
        // most one of them runs.
        if (PlayerPrefs.GetInt("story") == 3)
		{
            // Keeps lockNumb2 as a high-water mark of LevelNumber2. That is why the Level1 to
            // Level4 handlers resetting LevelNumber2 to 1 while another story is active cannot
            // relock anything.
            if (PlayerPrefs.GetInt("lockNumb2") < PlayerPrefs.GetInt("LevelNumber2"))
            {
                PlayerPrefs.SetInt("lockNumb2", PlayerPrefs.GetInt("LevelNumber2"));
            }
            // Logged after the raise, so the lock value printed is the updated one.
            print("levelnumber2 " + PlayerPrefs.GetInt("LevelNumber2"));
            print("lock2 " + PlayerPrefs.GetInt("lockNumb2"));
            // The bound is lockNumb2 - 1, so a counter of 0 or 1 unlocks nothing and a counter of
            // n unlocks indices 0 to n-2. btn2 and loc2 need at least n-1 entries, or the loop
            // throws IndexOutOfRangeException. The bound re-reads PlayerPrefs on each pass, but
            // nothing inside the loop changes it.
            for (int i = 0; i < PlayerPrefs.GetInt("lockNumb2") - 1; i++)
            {
                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);

            }
        }
        // Story 2 uses its own counter lockNumb1 and level key LevelNumber1, but unlocks the same
        // btn2 and loc2 arrays as story 3.
        if (PlayerPrefs.GetInt("story") == 2)
		{
            if (PlayerPrefs.GetInt("lockNumb1") < PlayerPrefs.GetInt("LevelNumber1"))
            {
                PlayerPrefs.SetInt("lockNumb1", PlayerPrefs.GetInt("LevelNumber1"));
            }
            print("levelnumber1............. " + PlayerPrefs.GetInt("LevelNumber1"));
            print("lock1................ " + PlayerPrefs.GetInt("lockNumb1"));
            for (int i = 0; i < PlayerPrefs.GetInt("lockNumb1") - 1; i++)
            {
                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);

            }
        }
        // Story 1's counter is lockNumb, paired with LevelNumber; it too drives btn2 and loc2.
        if (PlayerPrefs.GetInt("story") == 1)
        {

            if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
            {

                PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
            }
            print("levelnumber............. " + PlayerPrefs.GetInt("LevelNumber"));
            print("lock................ " + PlayerPrefs.GetInt("lockNumb"));
            for (int i = 0; i < PlayerPrefs.GetInt("lockNumb") - 1; i++)
            {
                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);

            }
        }
    }

   
    /// <summary>
    /// Polls extra[1] every frame. activeInHierarchy is true only when the object and every parent
    /// are active, so activating extra[1] under an inactive parent does not start a load.
    /// </summary>
    void Update()
    {
        // Without scenelod, sceneload would be called again every frame while extra[1] stays
        // active, stacking one scecall invocation per frame.
        if (extra[1].activeInHierarchy && !scenelod)
        {
            loading.enabled = true;
            sceneload();
            scenelod = true;
        }
    }

    /// <summary>
    /// Button handler for level 1. It stores 1 in the current story's level key plus Level Index
    /// and Story Index, resumes time, and lets gam choose between the store and a load. It then
    /// resets the other stories' level keys to 1 and sends the analytics start event. Level 1 is
    /// priced in every story (15000 in story 1, 6500 in story 2, 22000 in story 3), so gam opens
    /// the store unless that story's purchase number is already 1 or more.
    /// </summary>
    public void Level1()
	{
        // Unlike Level2 and later, Level Index is set only inside these branches, so with a story
        // value outside 1 to 3 it keeps its previous value.
        if (PlayerPrefs.GetInt("story") == 1)
		{
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("Level Index", 1);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("Level Index", 1);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 1);
            PlayerPrefs.SetInt("Level Index", 1);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        // Restored to 1 before gam because Invoke runs on scaled time. If the game had been left
        // paused at 0, the load gam schedules would never fire.
        Time.timeScale = 1;
        // gam reads the level key written above, so that key must be set before this call. The
        // Invoke that gam may schedule runs only after this method returns.
        gam();
        // Runs after gam, whose decision depends only on the current story's key. The first line
        // of each branch writes back the value just read; the other two stories' level keys go
        // back to 1. This block appears only in Level1 to Level4.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        // Sent whether gam opened the store or queued a load, so the event counts selections, not
        // completed loads.
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 1);

    }

    /// <summary>
    /// Same flow as Level1 for level 2, except Level Index is written before the story checks, so
    /// it becomes 2 even for an unknown story. Level 2 is priced in story 1 at 5000 with attach3[1]
    /// and in story 3 at 1780 with attachment[2]. In story 2, gam loads it directly after one
    /// second.
    /// </summary>
    public void Level2()
    {
        PlayerPrefs.SetInt("Level Index", 2);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 2);
            PlayerPrefs.SetInt("Level Index", 2);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 2);
            PlayerPrefs.SetInt("Level Index", 2);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 2);
            PlayerPrefs.SetInt("Level Index", 2);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 2);
    }

    /// <summary>
    /// Level 3 is priced only in story 2, at 10000, with attachment1[3]; stories 1 and 3 go
    /// straight to the delayed sceneload. Like Level1 and Level2, it resets the other stories'
    /// level keys to 1 after gam.
    /// </summary>
    public void Level3()
    {
        PlayerPrefs.SetInt("Level Index", 3);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 3);
            PlayerPrefs.SetInt("Level Index", 3);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 3);
            PlayerPrefs.SetInt("Level Index", 3);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 3);
            PlayerPrefs.SetInt("Level Index", 3);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 3);
    }
    /// <summary>
    /// Level 4 is gated in story 2 at 3000 with attachment1[4] and in story 3 at 6530 with
    /// attachment[4]. This is the last handler that resets the other stories' level keys.
    /// </summary>
    public void Level4()
    {
        PlayerPrefs.SetInt("Level Index", 4);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 4);
            PlayerPrefs.SetInt("Level Index", 4);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 4);
            PlayerPrefs.SetInt("Level Index", 4);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 4);
            PlayerPrefs.SetInt("Level Index", 4);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 4);
    }

    /// <summary>
    /// From this handler on, the other stories' level keys are left untouched. Level 5 is priced in
    /// story 1 at 8000 with attach3[4] and in story 3 at 5500 with attachment[5]; story 2 loads it
    /// directly.
    /// </summary>
    public void Level5()
    {
        PlayerPrefs.SetInt("Level Index", 5);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 5);
            PlayerPrefs.SetInt("Level Index", 5);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 5);
            PlayerPrefs.SetInt("Level Index", 5);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 5);
            PlayerPrefs.SetInt("Level Index", 5);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 5);
    }
    /// <summary>
    /// Level 6 is in gam's priced list for all three stories: story 1 shows attach3[5], story 2
    /// attachment1[6] and story 3 attachment[6]. pay charges 5120 in story 2 and 4700 in story 3.
    /// </summary>
    public void Level6()
    {
        PlayerPrefs.SetInt("Level Index", 6);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 6);
            PlayerPrefs.SetInt("Level Index", 6);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 6);
            PlayerPrefs.SetInt("Level Index", 6);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 6);
            PlayerPrefs.SetInt("Level Index", 6);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 6);
    }

    /// <summary>
    /// Level 7 is gated only in story 2, where pay charges 1120, the lowest price among story 2's
    /// items.
    /// </summary>
    public void Level7()
    {
        PlayerPrefs.SetInt("Level Index", 7);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 7);
            PlayerPrefs.SetInt("Level Index", 7);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 7);
            PlayerPrefs.SetInt("Level Index", 7);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 7);
            PlayerPrefs.SetInt("Level Index", 7);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 7);
    }
    /// <summary>
    /// Level 8 is gated in story 1 at 8000 with attach3[7] and in story 3 at 4150 with
    /// attachment[8].
    /// </summary>
    public void Level8()
    {
        PlayerPrefs.SetInt("Level Index", 8);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 8);
            PlayerPrefs.SetInt("Level Index", 8);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 8);
            PlayerPrefs.SetInt("Level Index", 8);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 8);
            PlayerPrefs.SetInt("Level Index", 8);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 8);
    }

    /// <summary>
    /// Level 9 is gated only in story 2, at 3500, with attachment1[9].
    /// </summary>
    public void Level9()
    {
        PlayerPrefs.SetInt("Level Index", 9);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 9);
            PlayerPrefs.SetInt("Level Index", 9);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 9);
            PlayerPrefs.SetInt("Level Index", 9);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 9);
            PlayerPrefs.SetInt("Level Index", 9);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 9);
    }

    /// <summary>
    /// Level 10 is story 1's highest priced level, at 10000 with attach3[9]. In story 3 it costs
    /// 17500 with attachment[10]; story 2 loads it directly.
    /// </summary>
    public void Level10()
    {
        PlayerPrefs.SetInt("Level Index", 10);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 10);
            PlayerPrefs.SetInt("Level Index", 10);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 10);
            PlayerPrefs.SetInt("Level Index", 10);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 10);
            PlayerPrefs.SetInt("Level Index", 10);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 10);
    }

    /// <summary>
    /// Level 11 is gated only in story 2, at 5000, with attachment1[11]; stories 1 and 3 load it
    /// after the one-second delay.
    /// </summary>
    public void Level11()
    {

        PlayerPrefs.SetInt("Level Index", 11);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 11);
            PlayerPrefs.SetInt("Level Index", 11);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 11);
            PlayerPrefs.SetInt("Level Index", 11);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 11);
            PlayerPrefs.SetInt("Level Index", 11);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 11);
    }

    /// <summary>
    /// Level 12 is gated in story 2 at 4670 with attachment1[12] and in story 3 at 9050 with
    /// attachment[12].
    /// </summary>
    public void Level12()
    {
        PlayerPrefs.SetInt("Level Index", 12);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 12);
            PlayerPrefs.SetInt("Level Index", 12);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 12);
            PlayerPrefs.SetInt("Level Index", 12);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 12);
            PlayerPrefs.SetInt("Level Index", 12);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 12);
    }
    /// <summary>
    /// Level 13 is story 2's highest priced level, at 3800 with attachment1[13], which is why
    /// attachment1 needs 14 entries.
    /// </summary>
    public void Level13()
    {

        PlayerPrefs.SetInt("Level Index", 13);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 13);
            PlayerPrefs.SetInt("Level Index", 13);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 13);
            PlayerPrefs.SetInt("Level Index", 13);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 13);
            PlayerPrefs.SetInt("Level Index", 13);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 13);
    }
    /// <summary>
    /// No story prices level 14, so for stories 1 to 3 gam takes its direct branch: loading is
    /// enabled now, sceneload runs after one second, and scecall runs two seconds after that.
    /// </summary>
    public void Level14()
    {

        PlayerPrefs.SetInt("Level Index", 14);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 14);
            PlayerPrefs.SetInt("Level Index", 14);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 14);
            PlayerPrefs.SetInt("Level Index", 14);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 14);
            PlayerPrefs.SetInt("Level Index", 14);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 14);
    }
    /// <summary>
    /// Level 15 is gated only in story 3, at 10000, with attachment[15].
    /// </summary>
    public void Level15()
    {
        PlayerPrefs.SetInt("Level Index", 15);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 15);
            PlayerPrefs.SetInt("Level Index", 15);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 15);
            PlayerPrefs.SetInt("Level Index", 15);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 15);
            PlayerPrefs.SetInt("Level Index", 15);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 15);
    }
    /// <summary>
    /// Level 16 is gated only in story 3, at 17500, the same price as story 3's level 10.
    /// </summary>
    public void Level16()
    {

        PlayerPrefs.SetInt("Level Index", 16);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 16);
            PlayerPrefs.SetInt("Level Index", 16);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 16);
            PlayerPrefs.SetInt("Level Index", 16);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 16);
            PlayerPrefs.SetInt("Level Index", 16);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 16);
    }
    /// <summary>
    /// Level 17 has no price in any story and loads after the usual one-plus-two-second delay. With
    /// a story value outside 1 to 3, gam matches no branch and nothing loads, though Level Index
    /// and LevelCompletCounter are still written.
    /// </summary>
    public void Level17()
    {
        PlayerPrefs.SetInt("Level Index", 17);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 17);
            PlayerPrefs.SetInt("Level Index", 17);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 17);
            PlayerPrefs.SetInt("Level Index", 17);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 17);
            PlayerPrefs.SetInt("Level Index", 17);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 17);
    }
    /// <summary>
    /// Level 18 is gated only in story 3, at 7800, with attachment[18].
    /// </summary>
    public void Level18()
    {
        PlayerPrefs.SetInt("Level Index", 18);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 18);
            PlayerPrefs.SetInt("Level Index", 18);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 18);
            PlayerPrefs.SetInt("Level Index", 18);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 18);
            PlayerPrefs.SetInt("Level Index", 18);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 18);
    }

    /// <summary>
    /// Level 19 is the highest level gam gates, in story 3 only, at 9800 with attachment[19].
    /// </summary>
    public void Level19()
    {
        PlayerPrefs.SetInt("Level Index", 19);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 19);
            PlayerPrefs.SetInt("Level Index", 19);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 19);
            PlayerPrefs.SetInt("Level Index", 19);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 19);
            PlayerPrefs.SetInt("Level Index", 19);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 19);
    }
    /// <summary>
    /// Level 20 is in none of gam's priced lists, so for stories 1 to 3 it goes straight to the
    /// delayed load.
    /// </summary>
    public void Level20()
    {

        PlayerPrefs.SetInt("Level Index", 20);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 20);
            PlayerPrefs.SetInt("Level Index", 20);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 20);
            PlayerPrefs.SetInt("Level Index", 20);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 20);
            PlayerPrefs.SetInt("Level Index", 20);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 20);
    }
    /// <summary>
    /// Level 21 has no item in any story; its number is what OnCheck_LevelAnalytics stores in
    /// LevelCompletCounter.
    /// </summary>
    public void Level21()
    {

        PlayerPrefs.SetInt("Level Index", 21);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 21);
            PlayerPrefs.SetInt("Level Index", 21);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 21);
            PlayerPrefs.SetInt("Level Index", 21);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 21);
            PlayerPrefs.SetInt("Level Index", 21);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 21);
    }
    /// <summary>
    /// Highest level handler. Once a story's level key holds 22, levelstart's counter-minus-one
    /// loop needs 21 entries in btn2 and loc2.
    /// </summary>
    public void Level22()
    {
        PlayerPrefs.SetInt("Level Index", 22);
        Debug.Log(PlayerPrefs.GetInt("Level Index"));
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 22);
            PlayerPrefs.SetInt("Level Index", 22);
            PlayerPrefs.SetInt("Story Index", 1);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 22);
            PlayerPrefs.SetInt("Level Index", 22);
            PlayerPrefs.SetInt("Story Index", 2);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 22);
            PlayerPrefs.SetInt("Level Index", 22);
            PlayerPrefs.SetInt("Story Index", 3);
            Debug.Log("Story: " + PlayerPrefs.GetInt("Story Index") + " | Level: " + PlayerPrefs.GetInt("Level Index"));
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("story"), 22);
    }

    public void mc()
    {

    }
    /// <summary>
    /// Undoes gam's store branch by hiding store and showing level. It leaves the item object that
    /// gam activated as it is; attachmentsfalse covers only attach1 and attach2.
    /// </summary>
    public void levelback()
    {
        store.enabled = false;
        level.enabled = true;

    }

    public void paying()
    {
    }


    /// <summary>
    /// Buys the item for the current story and level. If score is at least the price, it sets
    /// btnoffscmain.bk.pay to false, subtracts the price and writes the level into that story's
    /// purchase key (atch, atch1 or atch2). Otherwise it sets that flag to true and fires the Not
    /// Enough Coins trigger. Levels without a branch leave everything unchanged. Example: story 3,
    /// level 5, score 6000 gives 6000 &gt;= 5500, so score becomes 500 and atch becomes 5.
    /// </summary>
    public void pay()
    {

        print(PlayerPrefs.GetInt("atch"));

        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));
		// Neither the story key nor any level key is written in this method, so of all the
		// separate ifs below, at most one priced branch runs per call.
		if (PlayerPrefs.GetInt("story") == 3)
		{
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {

                // The check uses >=, so a balance exactly equal to the price, such as 22000 here,
                // is accepted and leaves score at 0.
                if (PlayerPrefs.GetInt("score") >= 22000)
                {
                    // Every branch sets this flag the same way: false after a purchase, true when
                    // the balance falls short.
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 22000);
                    // Stores the level number rather than a yes/no value, and gam's atch <
                    // LevelNumber2 check relies on that: after this, level 1 passes because 1 < 1
                    // is false. A higher stored number also lets lower priced levels through; for
                    // example, atch 10 passes level 5 because 10 < 5 is false.
                    PlayerPrefs.SetInt("atch", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }
            // There is no level 3 branch for story 3, which matches level 3's absence from gam's
            // story 3 list.
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 1780)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1780);
                    PlayerPrefs.SetInt("atch", 2);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 4)
            {
                if (PlayerPrefs.GetInt("score") >= 6530)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6530);
                    PlayerPrefs.SetInt("atch", 4);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 5500)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5500);
                    PlayerPrefs.SetInt("atch", 5);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 6)
            {
                if (PlayerPrefs.GetInt("score") >= 4700)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4700);
                    PlayerPrefs.SetInt("atch", 6);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 8)
            {
                if (PlayerPrefs.GetInt("score") >= 4150)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4150);
                    PlayerPrefs.SetInt("atch", 8);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 10)
            {

            
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 10);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }


            if (PlayerPrefs.GetInt("LevelNumber2") == 12)
            {


                if (PlayerPrefs.GetInt("score") >= 9050)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9050);
                    PlayerPrefs.SetInt("atch", 12);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 15)
            {


                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch", 15);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 16)
            {

               
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 16);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 18)
            {


                if (PlayerPrefs.GetInt("score") >= 7800)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 7800);
                    PlayerPrefs.SetInt("atch", 18);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 19)
            {
                if (PlayerPrefs.GetInt("score") >= 9800)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9800);
                    PlayerPrefs.SetInt("atch", 20);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }

            // This branch is empty, so calling pay at story 3 level 20 changes neither score nor
            // the flag.
            if (PlayerPrefs.GetInt("LevelNumber2") == 20)
            {

               
            }

		}
		// Story 2 writes its purchases to atch1, the key gam compares with LevelNumber1.
		if (PlayerPrefs.GetInt("story") == 2)
		{
            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
            {
                // Example: with score 6000 this 6500 check fails, so the flag becomes true, the
                // animator trigger fires and score is left at 6000.
                if (PlayerPrefs.GetInt("score") >= 6500)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6500);
                    PlayerPrefs.SetInt("atch1", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {


                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch1", 3);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {


                if (PlayerPrefs.GetInt("score") >= 3000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3000);
                    PlayerPrefs.SetInt("atch1", 4);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
              
                
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 6)
            {


                if (PlayerPrefs.GetInt("score") >= 5120)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5120);
                    PlayerPrefs.SetInt("atch1", 6);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
               
                
            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 7)
            {


                if (PlayerPrefs.GetInt("score") >= 1120)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1120);
                    PlayerPrefs.SetInt("atch1", 7);

                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
               
              
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 9)
            {


                if (PlayerPrefs.GetInt("score") >= 3500)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);
                    PlayerPrefs.SetInt("atch1",9);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
               
               
            }


            if (PlayerPrefs.GetInt("LevelNumber1") == 11)
            {


                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    // Here the flag is set after the deduction rather than before; nothing between
                    // them reads it, so the order has no effect.
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    PlayerPrefs.SetInt("atch1", 11);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");

                }
            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 12)
            {


                if (PlayerPrefs.GetInt("score") >= 4670)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4670);
                    PlayerPrefs.SetInt("atch1", 12);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");

                }
            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 13)
            {


                if (PlayerPrefs.GetInt("score") >= 3800)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3800);
                    PlayerPrefs.SetInt("atch1", 13);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");

                }
            }
		}
		// Story 1 reads LevelNumber and writes atch2, matching the keys gam's story 1 branch
		// compares.
		if (PlayerPrefs.GetInt("story") == 1)
		{


            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                // 15000 is the highest price among story 1's items; levels 5 and 8 below share
                // 8000.
                if (PlayerPrefs.GetInt("score") >= 15000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 15000);

                    PlayerPrefs.SetInt("atch2", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);

                PlayerPrefs.SetInt("atch2", 2);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 8000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);

                PlayerPrefs.SetInt("atch2", 5);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                if (PlayerPrefs.GetInt("score") >=8000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);

                PlayerPrefs.SetInt("atch2", 8);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;

                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);

                PlayerPrefs.SetInt("atch2", 10);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    notEnoughCoinsForItems.SetTrigger("Not Enough Coins");
                }
            }
        }

    }
    /// <summary>
    /// Story 3 only: for level 1 or 2, subtracts 3500 from score and sets atch11 or atch22 to 1.
    /// Unlike pay, the deduction does not depend on the current balance and no animator trigger is
    /// fired. gam does not read atch11 or atch22.
    /// </summary>
    public void pay1()
    {
        if (PlayerPrefs.GetInt("story") == 3)
        {
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);

                PlayerPrefs.SetInt("atch11", 1);

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);

                PlayerPrefs.SetInt("atch22", 1);

            }
        }
    }

    /// <summary>
    /// Closes storcanvas and hides extra[0], the same object Start hides; store and level are left
    /// as they were.
    /// </summary>
    public void storeback()
    {
        storcanvas.enabled = false;
        extra[0].SetActive(false);
    }

    /// <summary>
    /// Only enables storcanvas; storeback is its counterpart.
    /// </summary>
    public void storepurchase()
    {
        storcanvas.enabled = true;
    }

    /// <summary>
    /// Shows loading and schedules scecall two seconds later on scaled time. Because gam reaches
    /// this through its own one-second Invoke, a level click leads to the scene change about three
    /// seconds later.
    /// </summary>
    public void sceneload()
    {
        loading.enabled = true;
        // Invoke finds the method by its name string, so renaming scecall breaks this call without
        // a compile error.
        Invoke("scecall", 2f);
    }

    /// <summary>
    /// Loads the scene named test by name, so that scene must be in the build settings.
    /// Application.LoadLevel replaces the current scene, which destroys this object along with the
    /// rest of the menu.
    /// </summary>
    void scecall()
    {
         Application.LoadLevel("test");
    }

    /// <summary>
    /// Decides what a level button does once its handler has stored the level. For a priced level
    /// whose purchase number is still below the level, it shows that level's item object, enables
    /// store and disables level. Otherwise it enables loading and schedules sceneload after one
    /// second. The priced levels are fixed per story by the lists below. A story value outside 1 to
    /// 3 matches no branch, so nothing is shown or loaded.
    /// </summary>
    public void gam()
    {
        // Counted before any check, so store visits and direct loads are both included.
        adsnumb++;

        print(PlayerPrefs.GetInt("atch"));

        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));
		if (PlayerPrefs.GetInt("story") == 3)
		{
            // Story 3's priced levels are 1, 2, 4, 5, 6, 8, 10, 12, 15, 16, 18 and 19, the same
            // set pay has story 3 branches for.
            if (PlayerPrefs.GetInt("LevelNumber2") == 1 ||
                PlayerPrefs.GetInt("LevelNumber2") == 2 ||
                PlayerPrefs.GetInt("LevelNumber2") == 4 ||
                PlayerPrefs.GetInt("LevelNumber2") == 5 ||
                PlayerPrefs.GetInt("LevelNumber2") == 6 ||
                PlayerPrefs.GetInt("LevelNumber2") == 6 ||
                PlayerPrefs.GetInt("LevelNumber2") == 8 ||
                PlayerPrefs.GetInt("LevelNumber2") == 10 ||
                PlayerPrefs.GetInt("LevelNumber2") == 12 ||
                PlayerPrefs.GetInt("LevelNumber2") == 15 ||
                PlayerPrefs.GetInt("LevelNumber2") == 16 ||
                PlayerPrefs.GetInt("LevelNumber2") == 18 ||
                PlayerPrefs.GetInt("LevelNumber2") == 19)
            {

                // Example: atch 4 and LevelNumber2 5 gives 4 < 5, so the item is shown. After
                // buying at level 5, atch is 5 and 5 < 5 is false, so the next click loads. A
                // missing atch reads 0, which is below every level.
                if (PlayerPrefs.GetInt("atch") < PlayerPrefs.GetInt("LevelNumber2"))
                {
                    // The object stays active after this; nothing in gam deactivates it when the
                    // store is later closed.
                    attachment[PlayerPrefs.GetInt("LevelNumber2")].SetActive(true);
                    // store and level switch together, so the level buttons are hidden while the
                    // store canvas is up.
                    store.enabled = true;
                    level.enabled = false;

                }
                else
                {
                    // Invoke by name string: sceneload must keep this exact name for the delayed
                    // call to run.
                    Invoke("sceneload", 1f);
                    loading.enabled = true;
                }

            }
            else
            {
                // Unpriced levels take the same one-second path as levels already bought.
                Invoke("sceneload", 1f);
                loading.enabled = true;
            }





        }
		if (PlayerPrefs.GetInt("story") == 2)
		{
            // Story 2's priced levels are 1, 3, 4, 6, 7, 9, 11, 12 and 13, the same set pay has
            // story 2 branches for.
            if (PlayerPrefs.GetInt("LevelNumber1") == 1 ||

                PlayerPrefs.GetInt("LevelNumber1") == 3 ||
                PlayerPrefs.GetInt("LevelNumber1") == 4 ||

                PlayerPrefs.GetInt("LevelNumber1") == 6 ||
                PlayerPrefs.GetInt("LevelNumber1") == 6 ||
                PlayerPrefs.GetInt("LevelNumber1") == 7 ||
                

                PlayerPrefs.GetInt("LevelNumber1") == 9 ||
                PlayerPrefs.GetInt("LevelNumber1") == 11 ||
                PlayerPrefs.GetInt("LevelNumber1") == 12 ||
                PlayerPrefs.GetInt("LevelNumber1") == 13)
            {
                // Compared against atch1, which pay's story 2 branches write.
                if (PlayerPrefs.GetInt("atch1") < PlayerPrefs.GetInt("LevelNumber1"))
                {
                    attachment1[PlayerPrefs.GetInt("LevelNumber1")].SetActive(true);

                    store.enabled = true;
                    level.enabled = false;

                }
                else
                {
                    Invoke("sceneload", 1f);
                    loading.enabled = true;
                }
            }
            else
            {
                Invoke("sceneload", 1f);
                loading.enabled = true;
            }
        }
		if (PlayerPrefs.GetInt("story") == 1)
		{
            Debug.Log("++++++++++ story 1 +++++++");
            // Story 1's priced levels here are 1, 2, 5, 6, 8 and 10.
            if (PlayerPrefs.GetInt("LevelNumber") == 1 ||
              PlayerPrefs.GetInt("LevelNumber") == 2 ||
              PlayerPrefs.GetInt("LevelNumber") == 5 ||
              PlayerPrefs.GetInt("LevelNumber") == 6 ||
              PlayerPrefs.GetInt("LevelNumber") == 6 ||
              PlayerPrefs.GetInt("LevelNumber") == 8 ||
              PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                Debug.Log("attach value of att2        " + PlayerPrefs.GetInt("atch2"));
                // Example: atch2 2 and LevelNumber 5 gives 2 < 5, so attach3[4] is shown and the
                // store opens.
                if (PlayerPrefs.GetInt("atch2") < PlayerPrefs.GetInt("LevelNumber"))
                {

                    // Subtracts one, so level n maps to attach3[n-1], whereas the story 2 and
                    // story 3 arrays use the level number directly.
                    attach3[PlayerPrefs.GetInt("LevelNumber")-1].SetActive(true);

                    store.enabled = true;
                    level.enabled = false;
                    Debug.Log("++++++++++ story 1 inner +++++++");

                }
                else
                {
                    Invoke("sceneload", 1f);
                    loading.enabled = true;
                    Debug.Log("++++++++++ else condition +++++++");
                }
            }
            else
            {
                Invoke("sceneload", 1f);
                loading.enabled = true;
            }
        }
    }


    /// <summary>
    /// Records level under "LevelCompletCounter" for every story value, and sends one custom event per
    /// start: Story1Start, Story2Start or Story3Start, with the level number as the "level"
    /// parameter. Any story value other than 1, 2 or 3 sends no event.
    /// </summary>
    public void OnCheck_LevelAnalytics(int storyIndex,int level)
    {
        // Overwritten, not incremented: starting level 7 and then level 3 leaves 3 stored.
        PlayerPrefs.SetInt("LevelCompletCounter", level);
        
        if(storyIndex == 1)
        {
            // Event Parameter
            var parameters = new Dictionary<string, object>();
            // Stored as a boxed int under the key level; each branch builds a fresh dictionary, so
            // no parameters carry over between events.
            parameters.Add("level", level);
            // Log an event
            Analytics.CustomEvent("Story1Start", parameters);
        }
        else if(storyIndex == 2)
        {
            // Event Parameter
            var parameters = new Dictionary<string, object>();
            parameters.Add("level", level);
            // Log an event
            Analytics.CustomEvent("Story2Start", parameters);
        }
        else if (storyIndex == 3)
        {
            // Event Parameter
            var parameters = new Dictionary<string, object>();
            parameters.Add("level", level);
            // Log an event
            Analytics.CustomEvent("Story3Start", parameters);
        }
    }
    
    
}
