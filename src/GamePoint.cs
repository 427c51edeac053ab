using UnityEngine;

/// <summary>
/// The level's state: whether an implement is on, the timer flag, and the win and reward that end the
/// level.
/// </summary>
public class GamePoint : MonoBehaviour {
	public static GamePoint game;
	public static int counter_ana;
	public static int counter_win;
	public bool harvester1;
	public bool TimBool;
	public Canvas endCanvas;

	void Awake () {
		game = this;
	}

	/// <summary>
	/// Stores "winorretry" 1, moves the story's level key on to the next level, and shows the ending
	/// screen as complete with next.
	/// </summary>
	public void EndCanWin()
	{
		PlayerPrefs.SetInt ("winorretry", 1);
		if (PlayerPrefs.GetInt ("story") == 1) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
		}
		if (PlayerPrefs.GetInt ("story") == 2) {
			PlayerPrefs.SetInt ("LevelNumber1", PlayerPrefs.GetInt ("LevelNumber1") + 1);
		}
		if (PlayerPrefs.GetInt ("story") == 3) {
			PlayerPrefs.SetInt ("LevelNumber2", PlayerPrefs.GetInt ("LevelNumber2") + 1);
		}
		// EndingScreen ran its Start with the level; running it again reads the new winorretry.
		EndingScreen.en.SendMessage ("Start");
		endCanvas.enabled = true;
	}

	/// <summary>
	/// The rewarded video's reward: 500 coins.
	/// </summary>
	public void reward()
	{
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 500);
	}
}
