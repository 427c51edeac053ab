/*
 * Switches the main camera rig between RCC_Camera follow mode and RCC_CameraOrbit orbit mode. cam
 * flips the mode using camOrbit as the record of the current one, and OnEnable forces orbit mode
 * for story 2 levels 1 to 3. Start shows camerabtn and hides cam2, and the static ko points at the
 * last instance to wake.
 */
using UnityEngine;

public class camerasc : MonoBehaviour
{
    public GameObject cam1, cam2, cam3, orgcam;
    public static camerasc ko;
    public GameObject camerabtn;
    public Canvas mobile;
    public bool camOrbit;
    // Start is called before the first frame update
    void Start()
    {

        camerabtn.SetActive(true);
        cam2.SetActive(false);
    }
    private void Awake()
    {
        ko = this;
    }

    /// <summary>
    /// Runs before Start on the first activation and again on every re-enable, so the orbit
    /// override is reapplied each time.
    /// </summary>
    void OnEnable()
    {
        Debug.Log("ENABLEEEEEEED");
        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("LevelNumber1") == 1 || PlayerPrefs.GetInt("LevelNumber1") == 2 || PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                orgcam.GetComponent<RCC_Camera>().enabled = false;
                orgcam.GetComponent<RCC_CameraOrbit>().enabled = true;
                mobile.enabled = true;
                camOrbit = true;

            }
        }

    }
    public void cameracall()
    {
    }

    /// <summary>
    /// camOrbit must match the actual component states for the toggle to alternate correctly. The
    /// mobile canvas stays enabled in both branches.
    /// </summary>
    public void cam()
    {
        if(camOrbit==false)
        {
            orgcam.GetComponent<RCC_Camera>().enabled = false;
            orgcam.GetComponent<RCC_CameraOrbit>().enabled = true;
            mobile.enabled = true;
            camOrbit = true;
        }
        else  if(camOrbit==true)
        {
            orgcam.GetComponent<RCC_Camera>().enabled = true;
            orgcam.GetComponent<RCC_CameraOrbit>().enabled =false;
            mobile.enabled = true;
            camOrbit = false;
        }
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
