using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While GamePoint.game.TimBool is true the slider fills by 0.2 per second, reaching 1 after about
/// 5 seconds; when it is false the slider drops straight to 0.
/// </summary>
public class sliderscript1 : MonoBehaviour
{
    public Slider mainSlider;
    // Use this for initialization
    void Start()
    {
        mainSlider.value = 0;


    }


    // Update is called once per frame
    void Update()
    {


        if (GamePoint.game.TimBool)
        {
            if (mainSlider.value < 1)
            {
                mainSlider.value += Time.deltaTime * .2f;
            }
        }
        else if (!GamePoint.game.TimBool)
        {
            mainSlider.value = 0;
        }
    }






}
