/*
 * Counts crop colliders passing through this trigger. Entering with tag "weat" or "rotedcrop"
 * raises countt, and leaving with "weat" raises orgcou. On every "weat" exit the two counts are
 * compared against a threshold that depends on story and level to trigger GamePoint.game.EndCanWin
 * and set sliderscript.sl.sl12. ploughactive starts the plough animators on anim, ani1 and
 * manage.man extra[9], [10] and [12], and shows extra[11]. The static countman points at the last
 * instance to wake.
 */
using UnityEngine;

public class count : MonoBehaviour
{
    public float countt;
    public float orgcou;
    public static count countman;
    public bool plou;
    public bool plou1;

    private void Awake()
    {
        countman = this;
    }
    public void ploughing()
    {
        plou = true;
        Debug.Log("true");
    }
    public void ploughactive()
    {
        plou = true;
        plou1 = true;
        ploughing();
        anim.GetComponent<Animator>().enabled = true;
        ani1.GetComponent<Animator>().enabled = true;
        manage.man.extra[9].GetComponent<Animator>().enabled = true;
        manage.man.extra[10].GetComponent<Animator>().enabled = true;
        manage.man.extra[12].GetComponent<Animator>().enabled = true;
        manage.man.extra[11].SetActive(true);
        plou = true;
    }
    public GameObject anim, ani1;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "weat")
        {
            // rotedcrop raises only the entry count and never orgcou, so each one widens the gap
            // that the win checks compare.
            countt = countt + 1;
        }
        if (other.gameObject.tag == "rotedcrop")
        {
            countt = countt + 1;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "weat")
        {
            orgcou = orgcou + 1;


            // In story 1, levels 1, 3 and 6 win when exits are one behind entries: with countt 10,
            // the exit that brings orgcou to 9 wins. Other story 1 levels need a gap of five, for
            // example countt 12 and orgcou 7.
            if (PlayerPrefs.GetInt("story") == 1)
            {
                if (PlayerPrefs.GetInt("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 6 || PlayerPrefs.GetInt("LevelNumber") == 1)
                {
                    if (orgcou == countt - 1)
                    {
                        if (PlayerPrefs.GetInt("LevelNumber") == 6 || PlayerPrefs.GetInt("LevelNumber") == 7 )
                        {
                            Debug.Log("win");
                            GamePoint.game.EndCanWin();
                            sliderscript.sl.sl12 = true;
                        }
                        else
                        {
                            Debug.Log("win");
                            GamePoint.game.EndCanWin();
                           sliderscript.sl.sl12 = true;
                        }
                    }
                }
                else
                if (orgcou == countt - 5)
                {
                    Debug.Log("win");
                    GamePoint.game.EndCanWin();
                    sliderscript.sl.sl12 = true;
                }
            }
            // Story 2 level 5 defers the win. It disables manage.man.rcc, swaps extra[16], [76]
            // and [77], and calls winn after 5 s.
            if (PlayerPrefs.GetInt("story") == 2)
            {
                if (PlayerPrefs.GetInt("LevelNumber1")  == 3)
                {
                    if (orgcou == countt - 1)
                    {
                        Debug.Log("win");
                        GamePoint.game.EndCanWin();
                        sliderscript.sl.sl12 = true;
                    }
                }
                else
                if (PlayerPrefs.GetInt("LevelNumber1") == 5)
                {
                    if (orgcou == countt - 1)
                    {
                        Debug.Log("win");
                        sliderscript.sl.sl12 = true;
                        manage.man.rcc.enabled = false;
                        manage.man.extra[16].SetActive(false);
                        manage.man.extra[76].SetActive(true);
                        manage.man.extra[77].SetActive(false);
                        Invoke("winn", 5f);
                    }
                }
                else
                if (orgcou == countt - 1)
                {
                    Debug.Log("win");
                    GamePoint.game.EndCanWin();
                    sliderscript.sl.sl12 = true;
                }
            }
            // Story 3 needs orgcou to equal countt, which a counted rotedcrop entry makes
            // unreachable until more "weat" exits make up the difference.
            if(PlayerPrefs.GetInt("story") == 3)
            {
                if (orgcou == countt)
                {
                    Debug.Log("win");
                    GamePoint.game.EndCanWin();
                }
            }
           
        }
    }
    void winn()
    {
        GamePoint.game.EndCanWin();
    }
}
