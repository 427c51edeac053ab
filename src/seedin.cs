using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

/// <summary>
/// Counts objects tagged "weat" that enter this trigger and declares a win when the count reaches
/// its target. s exposes the instance so sliderscript can read count1.
/// </summary>
public class seedin : MonoBehaviour {

	public GamePoint win2;
	public static seedin s=null;
	public float count1;
	public static bool win;
	// Use this for initialization
	void Start () {
		win=false;
		s = this;
		
	}

	void OnTriggerEnter(Collider other)
	{
		// Every branch counts in the same way; the level number matters only in win3.
		if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
		if (other.gameObject.tag == "weat") {
			count1++;
			win3();
		}}
		       
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            if (other.gameObject.tag == "weat")
            {
                count1++;
                win3();
            }
        }
		else {
			if (other.gameObject.tag == "weat") {
			count1++;
			win3();
		}
}
	}
	void win3()
			{
		 // Levels 1 and 2 win when count1 equals count.countman.countt, and other levels win at
		 // 85; with countt 40, the 40th entry triggers the win. Because the test is equality, it
		 // fires once per matching count.
		 if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
		if (count.countman.countt== count1) {
				win = true;
				manage.man.extra [3].SetActive (true);
			Invoke("win12",3);
			}

		}
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            if (count.countman.countt == count1)
            {
                win = true;
                manage.man.extra[3].SetActive(true);
                Invoke("win12", 3);
            }
        }
		else {
		if (count1==85) {
				win = true;
				manage.man.extra [3].SetActive (true);
			Invoke("win12",3);
			}

		}
		}
		void win12()
		{
			// After the 3-second delay the end screen opens, and setting sl12 freezes the progress
			// slider.
			win2.EndCanWin ();
		sliderscript.sl.sl12=true;
		}
	// Update is called once per frame
	void Update () {
		
	}
}
