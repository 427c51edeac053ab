using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText1 : MonoBehaviour
{
    public Text TextArea;
    public string[] MissionStateMent;
    public int stringIndex;
    public int CharterIndex;
    public static AnimatedText1 ani;
    public float tim;
    public float tim1;
    public float tim01;
    public float tim11;
    public float timedelay;

    public GameObject other;
    public GameObject this1;

    public Image im;
    public AudioSource[] aud;
    bool clipPlayed;
    bool clearing;
    
    void Awake()
    {
        // Static handle so other scripts can reach this component without a reference.
        ani = this;
    }
    void Start()
    {
        im.enabled = false;
        // Typing begins only after timedelay seconds.
        Invoke("wait", timedelay);
    }

    void wait()
    {
        // textcall starts at once and repeats every second; stri first checks one second later,
        // then every half second.
        InvokeRepeating("textcall", 0f, 1f);
        InvokeRepeating("stri", 1f, 0.5f);
    }

    void stri()
    {
        // The bounds check on stringIndex runs first, so the index is never read past the last
        // statement. clearing keeps it to one ClearingScreen per statement.
        if (!clearing && stringIndex < MissionStateMent.Length && CharterIndex > MissionStateMent[stringIndex].Length)
        {
            if (gameObject.activeInHierarchy != false)
            {
                clearing = true;
                StartCoroutine("ClearingScreen");
            }
        }
    }

    public void textcall()
    {
        // Only one typing coroutine runs: the one from the last call replaces the earlier one.
        StopCoroutine("WaitForNextLetter");
        if(gameObject.activeInHierarchy!=false)
        StartCoroutine("WaitForNextLetter");
    }

    IEnumerator WaitForNextLetter()
    {
        im.enabled = true;

        while (true)
        {

            // Wait for time before next letter
            yield return new WaitForSeconds(0.1f);

            // CharterIndex runs from 0 up to the length inclusive, so the last step shows the
            // whole text. For "Go" the steps show "", "G", "Go", then the index reaches 3 and
            // stops.
            if (stringIndex < MissionStateMent.Length && CharterIndex <= MissionStateMent[stringIndex].Length)
            {
                // Set the string portion visible on the TextArea
                TextArea.text = MissionStateMent[stringIndex].Substring(0, CharterIndex);
                {
                    CharterIndex++;
                }
                // clipPlayed keeps each statement's clip to one Play call until ClearingScreen
                // resets it.
                if (!clipPlayed)
                {
                    if (aud[stringIndex].isPlaying == false)
                    {
                        aud[stringIndex].Play();
                        clipPlayed = true;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Realtime wait, so the three-second pause still ends when timeScale is zero.
    /// </summary>
    IEnumerator ClearingScreen()
        {
            // Wait three seconds before clearing the screen
            yield return new WaitForSecondsRealtime(3f);
        Debug.Log("waitttt");
        // Set the string to null
        TextArea.text = null;
        this1.SetActive(false);
        other.SetActive(true);
        // Moves on to the next statement and restarts typing from its first character.
        stringIndex++;
        CharterIndex = 0;
        clipPlayed = false;
        clearing = false;
      
        }
    
    // Update is called once per frame
    void Update()
    {
       
    }
}
