using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;
using UnityEngine.Advertisements;

/// <summary>
/// Knockout gate. knockoutPlace is one more than the active "Vehicle" count, so the car through in
/// that place in a round is out.
/// </summary>
public class CheckKnock : MonoBehaviour {
    public Text knock;
    int crossed;
    int knockoutPlace;
    int winorretry;
    GameObject[] AICars;
    public GameObject WinorFail;
    public Sprite failed;
    public Text WFText;
    // Use this for initialization
    void Start () {
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");
    }
	
	// Update is called once per frame
	void Update () {
        // Recounted every frame, because knocked-out cars are deactivated and
        // FindGameObjectsWithTag skips inactive objects.
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");
        knockoutPlace = AICars.Length + 1;
    }
    private void func()
    {
        Application.LoadLevel("PlayScreen");
        PlayerPrefs.SetInt("winning", 1);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Vehicle" || other.gameObject.tag == "Player")
        {
            crossed++;
            // With 3 active rivals, knockoutPlace is 4, so the fourth crossing ends the round and
            // crossed restarts at 0.
            if (crossed == knockoutPlace)
            {

                knock.text = crossed +" One ";

                if (other.gameObject.tag == "Vehicle")
                {
                    other.gameObject.SetActive(false);
                }

                else if (other.gameObject.tag == "Player")
                {
                    WinorFail.SetActive(true);
                    WFText.text = PlayerPrefs.GetInt("PlayerPos").ToString()+"  Position";
                    // A 3-second delay lets the result panel show before the menu scene loads.
                    Invoke("func",3f);
                }
                crossed = 0;
            }
           
        }
         }
    }
