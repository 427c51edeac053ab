/*
 * Drives the main menu scene. Start forces full volume and mirrors the SoundOnOff preference onto
 * the on and off icons. It then opens the level canvas if a Next press set PauseSetting.levelbool,
 * and the start canvas otherwise. Button handlers swap which canvases are enabled and play the
 * click sound only while SoundOnOff is 0. soud flips that preference together with volume112, the
 * key PauseSetting reads inside a level. On quit the app sends analytics and adds the played time
 * to a total in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class PlayScreen: MonoBehaviour {

public Canvas StartCanvas;
 
public Canvas LevelCanvas;
	
	public Canvas QuitCanvas;
	
	public Canvas LoadingCanvas;
	
		public Canvas TruckCanvas;
	private static int SoundOnOff;
		public AudioSource button;
		public GameObject soundon;
		public GameObject soundoff;
		
	static int winning;
	
	public static int counter_ana;
	
	public GameObject SettingPanel;

void Start(){

if(AudioListener.volume != 1)
{
AudioListener.volume = 1;
}
	SoundOnOff=0;
		// Writing back what was just read stores 0 when the key is missing, since GetInt defaults
		// to 0, so the key exists from the first run on.
		PlayerPrefs.SetInt("SoundOnOff",PlayerPrefs.GetInt("SoundOnOff"));
		if(PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			soundon.SetActive(true);
				soundoff.SetActive(false);
				}
			else if(PlayerPrefs.GetInt("SoundOnOff")==1)
			{
			soundon.SetActive(false);
				soundoff.SetActive(true);
				}
		
		
			// levelbool is cleared here, so only the first menu load after a Next press skips the
			// start canvas.
			if(PauseSetting.levelbool)
			{
			LevelCanvas.enabled=true;
			PauseSetting.levelbool=false;
			
			}
			else
			{
				LoadingCanvas.enabled = false;
				StartCanvas.enabled = true;
				LevelCanvas.enabled = false;
				QuitCanvas.enabled = false;
			Levels.le.lockfun();}
			
		
			
}
		void Update () {

			}


public void quite()
		{
			button.Play();
					LoadingCanvas.enabled = false;
					StartCanvas.enabled = false;
					LevelCanvas.enabled = false;
				QuitCanvas.enabled = true;
		}
		
	void func1()
		{
		// A winning value of 0 shows the start canvas, 1 only hides the loading canvas, and any
		// other value leaves the canvases as they are.
		if (PlayerPrefs.GetInt("winning")==0)
			{
				LoadingCanvas.enabled = false;
				StartCanvas.enabled = true;
				
			}

			if (PlayerPrefs.GetInt("winning")==1)
			{
				LoadingCanvas.enabled = false;
			}
	}
		
			public void YesBtn()
			{
		if(PlayerPrefs.GetInt("SoundOnOff")==0)
			{
				button.Play();
				}
					Application.Quit();
			}
				public void NoBtn()
				{
			if (PlayerPrefs.GetInt("SoundOnOff")==0)
			{
				button.Play();
				}
				QuitCanvas.enabled = false;
				StartCanvas.enabled = true;
				}
			public void play()
			{
			button.Play();
		if (PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			button.Play();
			}
				StartCanvas.enabled = false;
			}
			public void TruckbackBtn()
			{
		if (PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			button.Play();
			}
				StartCanvas.enabled = true;
			}
			public void levelbackBtn()
			{
		if (PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			button.Play();
			}
				LevelCanvas.enabled = false;
			}
			


			 public void Rate()
			{
		if(PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			button.Play();
			}
				// The store page opens whenever any network is reported, because CheckInternet
				// looks only at the reachability status and does not test a connection.
				if (CheckInternet())
				{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tractor.farming");
				}
				}

			public void MoreGames()
			{
		if(PlayerPrefs.GetInt("SoundOnOff")==0)
		{
			button.Play();
			}
				if (CheckInternet())
				{
					Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
					}
					}

			public void privacy()
			{
		if(PlayerPrefs.GetInt("SoundOnOff")==0)
				{
			button.Play();
			}
				if (CheckInternet())
				{
				Application.OpenURL("https://privacy.example/privacy-policy/");
					}
					}
			/// <summary>
			/// Returns false only for NotReachable; carrier data and a local network both count as
			/// reachable.
			/// </summary>
			bool CheckInternet()
			{


			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				return false;
			}
			else
			{
				return true;
			}

				}


				public void seting()
									{
									SettingPanel.SetActive(true);	
										 button.Play();
									}

			public void setingback()
									{
									SettingPanel.SetActive(false);	
										 button.Play();
									}
										
																	
				public void soud()
							{
 								// SoundOnOff 0 means sound on. Turning sound off mutes the
 								// listener and stores volume 0. Turning it on plays the click and
 								// restores volume 1. Any stored value other than 0 or 1 changes
 								// nothing.
 								if (PlayerPrefs.GetInt("SoundOnOff")==0)	
								{
													soundon.SetActive(false);
										soundoff.SetActive(true);
																
																// volume112 is written here so PauseSetting.Start,
																// which reads that key, applies the same mute inside
																// levels.
																PlayerPrefs.SetFloat("volume112",0);
																
																AudioListener.volume=0;
																	PlayerPrefs.SetInt("SoundOnOff",1);
													}
												else if (PlayerPrefs.GetInt("SoundOnOff")==1)
												{
													button.Play();
										soundon.SetActive(true);
										soundoff.SetActive(false);
										
													PlayerPrefs.SetFloat("volume112",1);
																AudioListener.volume=1;
																		PlayerPrefs.SetInt("SoundOnOff",0);
													}
											}
	
					private void palyername()
					{
						SettingPanel.SetActive(true);	
									button.Play();
					}
	
					

	private void QuitAnalytics(int counter)
    {
        // Story 3 reports LevelNumber2 and story 2 reports LevelNumber1; for any other story only
        // the played-time event is sent.
        if (PlayerPrefs.GetInt("story") == 3)
        {
            string NameAnalytics = "Quit_Level_Story2_" + PlayerPrefs.GetInt("LevelNumber2");
            var parameter = new Dictionary<string, object> { { "Quit ", counter } };
            Analytics.CustomEvent(NameAnalytics, parameter);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            string NameAnalytics = "Quit_Level_Story1_" + PlayerPrefs.GetInt("LevelNumber1");
            var parameter = new Dictionary<string, object> { { "Quit ", counter } };
            Analytics.CustomEvent(NameAnalytics, parameter);
        }
        
            // The event name includes the stored total, so each distinct total becomes its own
            // event name.
            string NameAnalyticsTime = "User_Played_Time_" + PlayerPrefs.GetFloat("user_time");
            var parameterTime = new Dictionary<string, object> { { "User_Played_Time_ ", PlayerPrefs.GetFloat("user_time") } };
            Analytics.CustomEvent(NameAnalyticsTime, parameterTime);
        Debug.Log("quiteeeeeeeeeee");
    }

    void OnApplicationQuit()

    {
        // counter_ana is static, so its count lasts only for the current run of the app.
        counter_ana++;
        QuitAnalytics(counter_ana);
        // The time is added after QuitAnalytics runs, so the event reports the total from before
        // this session: with 100 stored and Time.time 30, the event says 100 and 130 is saved.
        PlayerPrefs.SetFloat("user_time", PlayerPrefs.GetFloat("user_time") + Time.time);
        Debug.Log("  ending time   " + PlayerPrefs.GetFloat("user_time"));
    }
  

				}
