/*
 * Toggles this object's blade animation: bladeover enables the Animator and sets blade, while
 * bladestop disables it, clears blade and hides manage.man extra[0] and extra[1]. The static blad
 * keeps the first instance to wake.
 */
using UnityEngine;

public class blademove_script : MonoBehaviour
{
    public bool blade;
    public static blademove_script blad;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Animator>().enabled = false;
        blade = false;
    }

    private void Awake()
    {
        if (blad == null)
        {
            blad = this;
        }
    }

    public void bladeover()
    {
        GetComponent<Animator>().enabled = true;
        blade = true;
    }

    public void bladestop()
    {
        GetComponent<Animator>().enabled = false;
        blade = false;
        manage.man.extra[0].SetActive(false);
        manage.man.extra[1].SetActive(false);

    }



    // Update is called once per frame
    void Update()
    {

    }
}
