using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds inspector references to a RectTransform, two buttons, a scrollbar and a canvas; its
/// methods have empty bodies and change no state when called.
/// </summary>
public class scrollbarvalue : MonoBehaviour {

 public RectTransform rc;
 public Button left1,right1;
 public Scrollbar bar;
 public Canvas lvls;
bool sli;
    void Awake() {

        }
	void canin()
	{

	}
   public void barcall() {
        if (PlayerPrefs.GetInt("story") == 3)
        {
		}
		 if (PlayerPrefs.GetInt("story") == 2)
		{
		}
		if (PlayerPrefs.GetInt("story") == 1)
		{
		}
    }
	public void right()
	{
	}
	public void left()
	{
	}
	void awake() {
		}


void Update () {
	
		}
}
