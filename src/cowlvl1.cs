using UnityEngine;

public class cowlvl1 : MonoBehaviour
{
    public GameObject cow, horse;
    // Start is called before the first frame update
    void Start()
    {
        // Both animals start hidden; only story-2 level 14 shows the horse and level 15 the cow.
        cow.SetActive(false);
        horse.SetActive(false);
        if (PlayerPrefs.GetInt("LevelNumber1") == 14)
        {
            horse.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber1") == 15)
        {
            cow.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
