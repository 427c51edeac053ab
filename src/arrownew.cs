using UnityEngine;

public class arrownew : MonoBehaviour
{

    public GameObject a;
    public GameObject b;
    public GameObject c;

    // Start is called before the first frame update
    void Start()
    {
        // Advances the blink cycle once per second, starting after one second.
        InvokeRepeating("arrow", 1f, 1f);
    }

    void arrow()
    {
        // Cycles a to b to c to a. Exactly one should be active, or the cycle stops when none is.
        if (a.activeInHierarchy)
        {
            a.SetActive(false);
            b.SetActive(true);
        }
        else if (b.activeInHierarchy)
        {
            b.SetActive(false);
            c.SetActive(true);
        }
        else if (c.activeInHierarchy)
        {
            c.SetActive(false);
            a.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
