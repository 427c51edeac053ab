/*
 * Applies the saved "control" steering mode to RCC_Settings at Start, and lets sterring cycle and
 * save it. It also drives the pre-drive sequence: seatfunction shows the seat belt prompt and
 * plays buz, seatfun hides the prompt and shows startbtn, and startfu hides startbtn, stops buz
 * and shows rccbtns. The static c points at the last instance to wake.
 */
using UnityEngine;
using UnityEngine.UI;

public class controls12 : MonoBehaviour
{
    public Button btn;
    public Canvas rcc;
    public bool seat;
    public bool start;
    public bool call;
    public GameObject seatbelt,startbtn, rccbtns;
    public AudioSource buz;

    public static controls12 c;
    private int count = 1;

    private void Awake()
    {
        c = this;
    }

    public void seatfun()
    {
        seat = true;
        seatbelt.SetActive(false);
        startbtn.SetActive(true);
     buz.Play();
    }

    public void startfu()
    {
        startbtn.SetActive(false);
   
        buz.Stop();
        rccbtns.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {

        // On first run the mode defaults to 1, the steering wheel.
        if (!PlayerPrefs.HasKey("control"))
        {
            PlayerPrefs.SetInt("control", 1);
            Debug.Log("has           ........   key");
        }
        print("controooooool" + PlayerPrefs.GetInt("control"));
        // 1 is the steering wheel, 2 is buttons, and 3 is tilt, as is the 0 that sterring stores
        // after tilt; any other value leaves RCC_Settings unchanged.
        if (PlayerPrefs.GetInt("control") == 1)
        {

            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            Debug.Log("steering");

        }
        else if (PlayerPrefs.GetInt("control") == 2)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("btn");

        }
        else if (PlayerPrefs.GetInt("control") == 3 || PlayerPrefs.GetInt("control") == 0)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("tilt");
        }
    }

    public void seatfunction()
    {
        // call lets the seat belt prompt appear only on the first call, while buz plays on every
        // call.
        if(call==false)
        {
            if (rcc.enabled = true)
            {
                seatbelt.SetActive(true);
                call = true;
            }
        }


        buz.Play();
    }
    /// <summary>
    /// tilt and buttons change only the live settings and never save "control", so the next Start
    /// reapplies the saved mode.
    /// </summary>
    public void tilt()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
    public void buttons()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    public void sterring()
    {
        // Traced from a saved 0: 1 gives steering, 2 gives buttons, and 3 gives tilt, which is
        // saved back as 0. A saved value outside 0 to 2 increments past every branch and leaves
        // the settings as they were.
        PlayerPrefs.SetInt("control", PlayerPrefs.GetInt("control") + 1);
        if (PlayerPrefs.GetInt("control") == 1)
        {

            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            Debug.Log("steering");


        }
        else if (PlayerPrefs.GetInt("control") == 2)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("btn");

        }
        else if (PlayerPrefs.GetInt("control") == 3)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("tilt");
            PlayerPrefs.SetInt("control", 0);
        }
    }
}
