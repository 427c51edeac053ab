using UnityEngine;
using UnityEngine.UI;

public class souncon : MonoBehaviour
{

    public Slider graphic_slider;

    // Use this for initialization
    void Start()
    {
        // A missing volume112 key reads as 0, so at first the slider and listener both start at
        // zero.
        graphic_slider.value = PlayerPrefs.GetFloat("volume112");
        AudioListener.volume = graphic_slider.value;
        // This check runs after the read above, so on a first run 0 is applied and then replaced
        // with 1, on the slider and the listener both.
        if (!PlayerPrefs.HasKey("volume112"))
        {
            AudioListener.volume = 1;
            graphic_slider.value = 1;
            Debug.Log("hassssssss keyyyyyyyyyyy...........");
            graphic_slider.value = PlayerPrefs.GetFloat("volume112", 1);

        }



    }



    /// <summary>
    /// Slider callback. It applies the value at once and saves it under volume112, the key that
    /// PauseSetting reads on Start.
    /// </summary>
    public void souncon1()
    {
        AudioListener.volume = graphic_slider.value;
        PlayerPrefs.SetFloat("volume112", graphic_slider.value);
        Debug.Log(AudioListener.volume);

    }




    // Update is called once per frame
    void Update()
    {



    }
}
