/*
 * Sets up the race scene at load from PlayerPrefs values. "BusNumber" activates one of five player
 * cars. "TrackNumber" picks the camera Animator flag R1–R3 and one of three waypoint sets, and
 * moves every player car to that track's shared spawn point and the AI cars to nearby grid slots,
 * all facing the same yaw. "LevelNumber" 10–12 leaves a single AI rival. Start then adjusts the
 * knockout and end-line objects for levels 4–9 and schedules the start lines to be hidden after 25
 * seconds. Awake does the placement before any Start method in the scene runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;
using UnityEngine.Advertisements;

public class CarGet : MonoBehaviour {
    public GameObject Jafreerson;
    public GameObject Smithcoupe;
    public GameObject Shubert;
    public GameObject Mercedes;
    public GameObject Lassiter;
    /// <summary>
    /// Rival cars, placed per track in Awake and thinned out per level.
    /// </summary>
    public GameObject JafreersonAI;
    public GameObject SmithcoupeAI;
    public GameObject ShubertAI;
    public GameObject MercedesAI;
    public GameObject LassiterAI;
    /// <summary>
    /// One waypoint set per track; only the set for the chosen track stays active.
    /// </summary>
    public GameObject WayPoint1;
    public GameObject WayPoint2;
    public GameObject WayPoint3;
    public GameObject knockout;
    /// <summary>
    /// Only its Animator is used, receiving the track flags R1, R2 and R3.
    /// </summary>
    public GameObject RccCamera;

    /// <summary>
    /// Hidden together by startLine once the 25-second delay passes.
    /// </summary>
    public GameObject StartLine1;
    public GameObject StartLine2;
    public GameObject StartLine3;
    /// <summary>
    /// Hidden in knockout levels 4–6 and in levels 7–9.
    /// </summary>
    public GameObject EndLine1;
    public GameObject EndLine2;
    public GameObject EndLine3;

    // Use this for initialization
    void Awake () {
		// The mapping is not in field order. 0 (also the value for a missing key) activates the
		// fourth player-car field, 1 the third, 2 the first, 3 the fifth and 4 the second. Any
		// other value changes none of them.
		if(PlayerPrefs.GetInt("BusNumber")==0)
        {
            Jafreerson.SetActive(false);
            Smithcoupe.SetActive(false);
            Shubert.SetActive(false);
            Mercedes.SetActive(true);
            Lassiter.SetActive(false);
            
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 1)
        {
            Jafreerson.SetActive(false);
            Smithcoupe.SetActive(false);
            Shubert.SetActive(true);
            Mercedes.SetActive(false);
            Lassiter.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 2)
        {
            Jafreerson.SetActive(true);
            Smithcoupe.SetActive(false);
            Shubert.SetActive(false);
            Mercedes.SetActive(false);
            Lassiter.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 3)
        {
            Jafreerson.SetActive(false);
            Smithcoupe.SetActive(false);
            Shubert.SetActive(false);
            Mercedes.SetActive(false);
            Lassiter.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 4)
        {
            Jafreerson.SetActive(false);
            Smithcoupe.SetActive(true);
            Shubert.SetActive(false);
            Mercedes.SetActive(false);
            Lassiter.SetActive(false);
        }
/////track/////

        if (PlayerPrefs.GetInt("TrackNumber")==1)
        {
            RccCamera.GetComponent<Animator>().SetBool("R1", true);
            RccCamera.GetComponent<Animator>().SetBool("R2", false);
            RccCamera.GetComponent<Animator>().SetBool("R3", false);
            WayPoint1.SetActive(true);
            WayPoint2.SetActive(false);
            WayPoint3.SetActive(false);
            Jafreerson.transform.position = new Vector3(540f, 0.2f, 545f);
            Jafreerson.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            Smithcoupe.transform.position = new Vector3(540f, 0.2f, 545f);
            Smithcoupe.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            Shubert.transform.position = new Vector3(540f, 0.2f, 545f);
            Shubert.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            Mercedes.transform.position = new Vector3(540f, 0.2f, 545f);
            Mercedes.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            Lassiter.transform.position = new Vector3(540f, 0.2f, 545f);
            Lassiter.transform.localEulerAngles = new Vector3(0f, 275f, 0f);


            JafreersonAI.transform.position = new Vector3(520f, 0.2f, 546f);
            JafreersonAI.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            SmithcoupeAI.transform.position = new Vector3(530f, 0.2f, 540f);
            SmithcoupeAI.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            ShubertAI.transform.position = new Vector3(538f, 0.2f, 538f);
            ShubertAI.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            MercedesAI.transform.position = new Vector3(520f, 0.2f, 542f);
            MercedesAI.transform.localEulerAngles = new Vector3(0f, 275f, 0f);

            LassiterAI.transform.position = new Vector3(530f, 0.2f, 545f);
            LassiterAI.transform.localEulerAngles = new Vector3(0f, 275f, 0f);


        }
        else if(PlayerPrefs.GetInt("TrackNumber") == 2)
        {
            RccCamera.GetComponent<Animator>().SetBool("R1", false);
            RccCamera.GetComponent<Animator>().SetBool("R2", true);
            RccCamera.GetComponent<Animator>().SetBool("R3", false);
            WayPoint1.SetActive(false);
            WayPoint2.SetActive(true);
            WayPoint3.SetActive(false);
            Jafreerson.transform.position = new Vector3(480f, 0.2f, 740f);
            Jafreerson.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            Smithcoupe.transform.position = new Vector3(480f, 0.2f, 740f);
            Smithcoupe.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            Shubert.transform.position = new Vector3(480f, 0.2f, 740f);
            Shubert.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            Mercedes.transform.position = new Vector3(480f, 0.2f, 740f);
            Mercedes.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            Lassiter.transform.position = new Vector3(480f, 0.2f, 740f);
            Lassiter.transform.localEulerAngles = new Vector3(0f, 262f, 0f);


            JafreersonAI.transform.position = new Vector3(465f,0.2f, 737f);
            JafreersonAI.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            SmithcoupeAI.transform.position = new Vector3(472f, 0.2f, 732f);
            SmithcoupeAI.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            ShubertAI.transform.position = new Vector3(480f, 0.2f, 735f);
            ShubertAI.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            MercedesAI.transform.position = new Vector3(460f, 0.2f, 731f);
            MercedesAI.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

            LassiterAI.transform.position = new Vector3(472f, 0.2f, 738f);
            LassiterAI.transform.localEulerAngles = new Vector3(0f, 262f, 0f);

        }
        else if (PlayerPrefs.GetInt("TrackNumber") == 3)
        {
            RccCamera.GetComponent<Animator>().SetBool("R1", false);
            RccCamera.GetComponent<Animator>().SetBool("R2", false);
            RccCamera.GetComponent<Animator>().SetBool("R3", true);
            WayPoint1.SetActive(false);
            WayPoint2.SetActive(false);
            WayPoint3.SetActive(true);
            Jafreerson.transform.position = new Vector3(685f, 0.5f, 1090f);
            Jafreerson.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            Smithcoupe.transform.position = new Vector3(685f, 0.5f, 1090f);
            Smithcoupe.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            Shubert.transform.position = new Vector3(685f, 0.5f, 1090f);
            Shubert.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            Mercedes.transform.position = new Vector3(685f, 0.5f, 1090f);
            Mercedes.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            Lassiter.transform.position = new Vector3(685f, 0.5f, 1090f);
            Lassiter.transform.localEulerAngles = new Vector3(0f, 180f, 0f);


            JafreersonAI.transform.position = new Vector3(685f, 0.5f, 1070f);
            JafreersonAI.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            SmithcoupeAI.transform.position = new Vector3(690f, 0.5f, 1080f);
            SmithcoupeAI.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            ShubertAI.transform.position = new Vector3(691f, 0.5f, 1088f);
            ShubertAI.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            MercedesAI.transform.position = new Vector3(690f, 0.5f, 1070f);
            MercedesAI.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            LassiterAI.transform.position = new Vector3(685f, 0.5f, 1080f);
            LassiterAI.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
        }

        



        //AICARS///
        if (PlayerPrefs.GetInt("LevelNumber")==10)
        {
            JafreersonAI.SetActive(false);
            SmithcoupeAI.SetActive(false);
            ShubertAI.SetActive(false);
            MercedesAI.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            JafreersonAI.SetActive(false);
            SmithcoupeAI.SetActive(false);
            ShubertAI.SetActive(false);
           LassiterAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            JafreersonAI.SetActive(false);
            ShubertAI.SetActive(false);
            MercedesAI.SetActive(false);
            LassiterAI.SetActive(false);
        }
    }

	// Use this for initialization
	void Start () {
	// Levels 4–6 enable the knockout object and hide all three end lines; levels 7–9 only hide the
	// end lines. Any other level leaves both as placed in the scene.
	if (PlayerPrefs.GetInt ("LevelNumber") == 4 ||PlayerPrefs.GetInt ("LevelNumber") == 5 ||PlayerPrefs.GetInt ("LevelNumber") == 6 ) {
			knockout.SetActive (true);
            EndLine1.SetActive(false);
            EndLine2.SetActive(false);
            EndLine3.SetActive(false);
            
        } else if (PlayerPrefs.GetInt ("LevelNumber") == 7 ||PlayerPrefs.GetInt ("LevelNumber") == 8 ||PlayerPrefs.GetInt ("LevelNumber") == 9 ) {
            EndLine1.SetActive(false);
            EndLine2.SetActive(false);
            EndLine3.SetActive(false);

        }
        // Invoke finds startLine by its name string, so renaming that method silently stops the
        // call. The delay is measured in scaled time.
        Invoke("startLine", 25);
       
    }
    void startLine()
    {
        StartLine1.SetActive(false);
        StartLine2.SetActive(false);
        StartLine3.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
