/*
 * Spawns copies of rocketPrefab at barrelEnd's position and rotation on a repeating timer that
 * Start sets up: every 2 seconds when LevelNumber is 8, and every second otherwise.
 */
using UnityEngine;

public class beaninstatntiat : MonoBehaviour
{
    public Rigidbody rocketPrefab;

    public Transform barrelEnd;
    void intan()
    {
        Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation);
    }
    void Start()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            InvokeRepeating("intan", 2, 2);
        }
        else
            InvokeRepeating("intan", 1f, 1f);
    }
    void Update()
    {

    }
}
