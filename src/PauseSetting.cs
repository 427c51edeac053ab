/*
 * Runs the in-level pause and end-of-level buttons. Pause freezes time and audio, and Resume
 * restores both. The restart, next, menu and quit buttons set time back to 1 before they load a
 * scene or hide a canvas. Start applies the stored volume112 level to the listener. NextButton
 * leaves the static levelbool set so the play screen can read it after its scene loads.
 */
using UnityEngine;
 
public class PauseSetting : MonoBehaviour {
 
public Canvas RCCCanvas;
 
public Canvas pauseCanvas;

 public Canvas QuitCanvas;
public AudioSource button;
public static bool levelbool=false;
	
	public static bool AdmobSplash;
	
	public bool third;
	void Start()
	{
	
		// A missing volume112 key reads as 1, so a first run starts at full volume, as the menu does.
		Debug.Log(PlayerPrefs.GetFloat("volume112"));
		AudioListener.volume = PlayerPrefs.GetFloat("volume112", 1);
		Debug.Log(PlayerPrefs.GetFloat("AudioListener.volume112"));
		// A stored volume of exactly 0 also pauses the listener; any other value, or a missing
		// key, unpauses it.
		if(PlayerPrefs.GetFloat("volume112", 1)==0)
		{
	AudioListener.pause=true;
	}
	
	else
	{
		AudioListener.pause=false;
	}
	Debug.Log(PlayerPrefs.GetFloat("AudioListener.pause"));
}
	

			public void pause()
			{
			
				EndingScreen.en.imageFailed.SetActive(false);
					EndingScreen.en.imageComplete.SetActive(false);
			button.Play();
			// Time is slowed to a tiny fraction instead of being set to 0.
			Time.timeScale = 0.000001f;
				pauseCanvas.enabled = true;
				AudioListener.pause=true;
			}
			

			public void Restart()
			{
				button.Play();
				manage.man.loading.SetActive(true);
					Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);


			}
				public void Restartwin()
			{
					Debug.Log("restart level win");
					// Each of the three level counters drops by 1 before the scene reloads, so a
					// counter stored as 5 reads 4 when the level starts again.
					PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") - 1);
                PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1") - 1);
                PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2") - 1);
				button.Play();
				manage.man.loading.SetActive(true);
					Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);


			}

			public void Resume()
			{
				// third only decides whether the stick on manage.man is re-enabled.
				if(third){
					manage.man.stick.enabled=true;
					}	
				button.Play();
					Time.timeScale = 1;
				
				AudioListener.pause = false;
				pauseCanvas.enabled = false;
			}
			
			public void NextButton()
			{
				button.Play();
					Time.timeScale = 1;
					manage.man.loading.SetActive(true);
				Application.LoadLevel("playscreen");
				// Set after the load call; PlayScreen.Start reads it once the menu scene has
				// loaded, opens the level canvas and then clears it.
				levelbool=true;
				PlayerPrefs.SetInt("DestroyBackground",1);
				GamePoint.counter_ana=0;
				GamePoint.counter_win=0;
				PlayerPrefs.SetInt("Next Clicked",1);
				}
			public void MainMenu()
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt("DestroyBackground",1);
				Application.LoadLevel("playscreen");
					manage.man.loading.SetActive(true);
				}

				public void YesBtn()
				{
				button.Play();

					Time.timeScale = 1;
				PlayerPrefs.SetInt("DestroyBackground",1);
				Application.LoadLevel("playscreen");
				}

				public void NoBtn()
				{
				button.Play();
					Time.timeScale = 1;
					
				QuitCanvas.enabled = false;
				}

	
}
