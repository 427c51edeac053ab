/*
 * Runs a timed coin sequence while pay is false. bnoff disables myButton, shows the coin objects
 * and copies score into score1, then calls coiless every 0.1 s to lower the number in
 * Bus_Selection.bs.ak[4] by 10. After 2 s, btn1 stops the ticking, writes score1 back to score,
 * calls Bus_Selection.bs.scoreset and shows play.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnoffscmain : MonoBehaviour
{
    public GameObject btn,coins,other,coi;
   public GameObject play;
    public int a;
    public Button myButton;
    public static btnoffscmain bk;
   public bool pay;
    // Start is called before the first frame update
    void Start()
    {
        bk = this;
    }
    void btn1()
    {
        btn.SetActive(false);
        if (PlayerPrefs.GetInt("LevelNumber2")==1|| PlayerPrefs.GetInt("LevelNumber2") == 2)
        {
            other.SetActive(true);
        }
        coins.SetActive(false);
        coi.SetActive(false);
        CancelInvoke("coiless");
        PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score1"));
        Bus_Selection.bs.scoreset();
        play.SetActive(true);
    }
    public void coiless()
    {
        // int.Parse throws if the text is not a whole number. Over the roughly 20 ticks before
        // btn1 cancels them, about 200 comes off the shown value.
        a = int.Parse(Bus_Selection.bs.ak[4].text);
        a = a - 10;
        Bus_Selection.bs.ak[4].text = a.ToString();
    }

    public void bnoff()
    {
        if (pay==false)
        {
            Debug.Log(pay);
            myButton.interactable = false;
            coins.SetActive(true);
            coi.SetActive(true);
            Invoke("btn1",2);
            PlayerPrefs.SetInt("score1",PlayerPrefs.GetInt("score"));
            InvokeRepeating("coiless", 0.1f, 0.1f);
        }
       
    }
}
