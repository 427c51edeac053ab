/*
 * Sets up the result screen from the saved "winorretry" value: 0 shows the retry button and failed
 * image, 1 shows the next button and complete image, and any other value keeps the scene's layout.
 * Start also publishes the instance in en.
 */
using UnityEngine;

public class EndingScreen : MonoBehaviour {
	public GameObject tryBtn;
    public GameObject nextBtn;
    public GameObject imageFailed;
    public GameObject imageComplete;
	public GameObject loadImage;
	public static EndingScreen en;
	// Use this for initialization
	void Start () {
		en=this;
		if (PlayerPrefs.GetInt ("winorretry") == 0) {
			tryBtn.SetActive (true);
			nextBtn.SetActive (false);
            imageFailed.SetActive(true);
            imageComplete.SetActive(false);
        } else if(PlayerPrefs.GetInt ("winorretry") == 1){
			tryBtn.SetActive (false);
			nextBtn.SetActive (true);
            imageFailed.SetActive(false);
            imageComplete.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
