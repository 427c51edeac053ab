/*
 * Shows interaction buttons when a "Player" collider enters the trigger, choosing which button by
 * the saved story (1, 2 or 3) and that story's level key: LevelNumber, LevelNumber1 or
 * LevelNumber2. Some branches also require GamePoint.game.harvester1, which attach's handlers set,
 * or an active manage.man.tractortrally. The btn field records the last branch's choice. Exiting
 * hides buttons only in story 1.
 */
using UnityEngine;

public class buttononoff : MonoBehaviour
{
    public GameObject btn1, btn2, btn3,btn4,btn5,button;
    public bool btn;
    /// <summary>
    /// Awake assigns only when the field is empty, so the first instance to wake is kept.
    /// </summary>
    public static buttononoff bn;
    public GameObject coofebeans;
    // Start is called before the first frame update
    void Start()
    {

    }
    private void Awake()
    {
        if (bn == null)
        {
            bn = this;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Stories 2 and 3 have no exit handling, so their buttons stay shown after the player
        // leaves.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                  if (other.gameObject.tag == "Player")
                  {
                
                       coofebeans.SetActive(false);
                  }
                  
            }
          
          // On level 2, a collider other than the player leaving the trigger hides button.
          if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn4.SetActive(false);
                    btn = false;
                }
                else
                {
                    button.SetActive(false);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn1.SetActive(false);
                    btn = false;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn1.SetActive(false);
                    btn = false;
                }
            }
        }


    }
    private void OnTriggerEnter(Collider other)
    {
        // Any player entry shows button regardless of story, so the later branches that show
        // button change only btn.
        if (other.gameObject.tag == "Player")
        {
            button.SetActive(true);
        }
        if (PlayerPrefs.GetInt("story") == 1)
        {
            // The level checks are mostly independent ifs, so several can fire at once. For
            // example, in story 1 at level 7 with harvester1 true, coofebeans is shown and then
            // the else-if chain below also shows btn4 and sets btn.
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn4.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                if (other.gameObject.tag == "Player")
                {

                    coofebeans.SetActive(true);
                }

            }

            // This check covers every story 1 level from 1 up, but only while the tractor-trolley
            // object is active.
            if (PlayerPrefs.GetInt("LevelNumber") >= 1)
            {
                if (other.gameObject.tag == "Player"&&manage.man.tractortrally.activeInHierarchy)
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
            // Unlike level 1, level 2 shows btn4 without requiring harvester1.
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn4.SetActive(true);
                    btn = true;
                }

            }
            // Starts an else-if chain covering levels 3 to 7, so only one of these branches can
            // run per entry.
            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn1.SetActive(true);
                    btn = false;

                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn2.SetActive(true);
                    btn = true;
                }
            }
            else

            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn3.SetActive(true);
                    btn = true;
                }

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn5.SetActive(true);
                    btn = true;
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn4.SetActive(true);
                    btn = true;
                }
            }
        }

        // Levels 1 and 2 require harvester1, while level 3 and above only need the player, and any
        // level above 4 uses button.
        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn4.SetActive(true);
                    btn = true;
                }
            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 2)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    btn3.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn3.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {
                if (other.gameObject.tag == "Player")
                {
                    btn4.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") > 4)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
        }
        // Take story 3 at LevelNumber2 6 with harvester1 false and no active trolley: only the ==6
        // branch fires. The two >=1 checks can set button again on top of it.
        if (PlayerPrefs.GetInt("story") == 3)
        {
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
            else
            if (PlayerPrefs.GetInt("LevelNumber2") == 6)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }
            }

             if (PlayerPrefs.GetInt("LevelNumber2") >= 1)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") >= 1)
            {
                if (other.gameObject.tag == "Player" && manage.man.tractortrally.activeInHierarchy )
                {
                    button.SetActive(true);
                    btn = true;
                }
            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
