using UnityEngine;


public class onoff_script : MonoBehaviour
{

    bool hidden;
    Renderer rendering;
    // Start is called before the first frame update
    void Start()
    {
        if (rendering != null)
        {
            rendering.enabled = true;
        }
        rendering = gameObject.GetComponent<Renderer>();
        // The first call runs at once and hides the renderer. After that it toggles every half
        // second, one full blink per second.
        InvokeRepeating("showGogo", 0f, 0.5f);
    }

    void showGogo()
    {
        if (hidden == false)
        {
            rendering.enabled = false;
            hidden = true;
        }
        else
        {
            rendering.enabled = true;
            hidden = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
