/*
 * Plays a Unity Ads video for zoneId and rewards the player once per finished view. checkcall
 * starts Advertisement.Show, and a Finished result shows a two-second completion message and sets
 * the static here flag. The next Update turns that flag into one GamePoint.game.reward call.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class UnityAdsRewardedButton : MonoBehaviour
{
    public string zoneId = "rewardedVideo";
    public GameObject AdPan;
    public Text UnityVideoMsg;
    public static bool here;
    bool watch;
    public static UnityAdsRewardedButton ur;
    // Start is called before the first frame update
    void Start()
    {
        ur = this;
        UnityVideoMsg.enabled = false;
        UnityVideoMsg.enabled = false;
    }

    public void checkcall()
    {
        check();


    }

    void Buses()
    {

        UnityVideoMsg.enabled = true;
        UnityVideoMsg.text = "Video completed.";
        Invoke("HideNow", 2f);


    }
    // Update is called once per frame
    public void Update()
    {
        // here is cleared right after the reward, so one finished ad grants one reward however
        // many frames follow.
        if (here == true)
        {

            bus12();


            here = false;
        }
    }

    void check()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId, options);
    }

    void HandleShowResult(ShowResult result)
    {
        // Skipped or failed results give no message and no reward.
        if (result == ShowResult.Finished)
        {
            here = true;
            Buses();
        }
    }
    public void AdVidShow()
    {
        Invoke("HideNow", 3f);
    }

    public void Adback()
    {
        AdPan.SetActive(false);
        UnityVideoMsg.enabled = false;
    }
    public void HideNow()
    {

        UnityVideoMsg.enabled = false;
    }


    public void bus12()
    {
        watch = true;
        GamePoint.game.reward();


    }
}
