/*
 * Shows or hides one of eight attach buttons according to the tag of the collider entering or
 * leaving this trigger, and gives those buttons handlers that carry out each attachment. A typical
 * handler hides the matching world object found by tag, swaps the part objects on the vehicle,
 * deactivates this object and sets GamePoint.game.harvester1. Later calls depend on that flag,
 * because buttononoff gates several level buttons on it. trallyattach also swaps manage.man
 * vehicle objects and then calls the engine method on carControllers.
 */
using UnityEngine;
using UnityEngine.UI;

public class attach : MonoBehaviour
{
    public GameObject trally, harvestor;

    public GameObject part1, part2, part3, part4, part5, part6, part7, part8;
    public GameObject part11, part22, part33, part44, part55, part66, part77, part88;
    public GameObject part111, part222, part333, part444, part555, part666, part777, part888;
    public GameObject attchbtn, attchbtn2, attchbtn3, attchbtn4, attchbtn5, attchbtn6, attchbtn7,attchbtn8;
    public GameObject[] extr;
    /// <summary>
    /// Assigned in Awake, so if several instances wake, the last one to do so is the one kept.
    /// </summary>
    public static attach at;
    public bool ploughbool;
    public bool forking;

    public RCC_CarControllerV3 carControllers;

    private void Awake()
    {
        at = this;
    }
    public void starttrally()
    {
        // Delegates to RCC_CarControllerV3.KillOrStartEngine on the assigned controller, and
        // throws if carControllers was left unassigned.
        carControllers.KillOrStartEngine();
    }
    /// <summary>
    /// The "test" and "hall" checks are separate ifs, while "seed" starts an else-if chain. A
    /// collider has one tag, so at most one button is hidden per exit.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "test")
        {
            attchbtn.SetActive(false);

        }
        if (other.gameObject.tag == "hall")
        {
            attchbtn2.SetActive(false);

        }
        if (other.gameObject.tag == "seed")
        {
            attchbtn3.SetActive(false);

        }
        else
        if (other.gameObject.tag == "watermachine")
        {
            attchbtn4.SetActive(false);
            Debug.Log("trigger");

        }
        else if (other.gameObject.tag == "chemical")
        {
            attchbtn5.SetActive(false);
            Debug.Log("trigger");

        }
        else if (other.gameObject.tag == "plough")
        {
            attchbtn6.SetActive(false);
            Debug.Log("trigger");
        }
        else if (other.gameObject.tag == "fork")
        {
            attchbtn7.SetActive(false);
        }else if (other.gameObject.tag=="trally")
        {
            attchbtn8.SetActive(false);
        }
    }
    public void fork()
    {
        // FindGameObjectWithTag returns only active objects and yields null when none carries the
        // tag, so the null check lets the handler run after the object is already gone.
        GameObject gb = GameObject.FindGameObjectWithTag("fork");
        if (gb != null)
        {
            gb.SetActive(false);
           
        }
        part7.SetActive(true);
        part77.SetActive(false);
        // Deactivating this object stops its triggers, but the rest of the method still runs
        // within this call.
        gameObject.SetActive(false);
        // buttononoff reads this flag to decide whether the harvester-gated level buttons may
        // appear.
        GamePoint.game.harvester1 = true;
        attchbtn7.SetActive(false);
    }

    public void plough12()
    {
        GameObject gb = GameObject.FindGameObjectWithTag("plough");
        if (gb != null)
        {
            gb.SetActive(false);
           
        }
        // extr needs at least two elements; index 0 is hidden and index 1 is shown.
        extr[0].SetActive(false);
        extr[1].SetActive(true);

            gameObject.SetActive(false);
            GamePoint.game.harvester1 = true;
        attchbtn6.SetActive(false);
        // ploughbool is set only here.
        ploughbool = true;
    }

    /// <summary>
    /// No trigger branch here handles a "hartub" tag, so no attach button is shown or hidden for
    /// this handler.
    /// </summary>
    public void hartub12()
    {
        GameObject gb = GameObject.FindGameObjectWithTag("hartub");
        if (gb != null)
        {
            gb.SetActive(false);
            
        }
        part11.SetActive(false);
        part111.SetActive(false);

        part1.SetActive(true);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;
    }
    /// <summary>
    /// Unlike the other handlers, this one looks up no tagged object and hides no button, and only
    /// swaps parts.
    /// </summary>
    public void trally12()
    {
        

        part22.SetActive(false);
        part222.SetActive(false);
        part2.SetActive(true);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;
    }

    public void hall12()
    {
        GameObject gb = GameObject.FindGameObjectWithTag("hall");
        if (gb != null)
        {
            gb.SetActive(false);
          
        }
        part3.SetActive(true);
       
        attchbtn2.SetActive(false);
        gameObject.SetActive(false);
            GamePoint.game.harvester1 = true;
    }
    public void seed12()
    {
        
        GameObject gb = GameObject.FindGameObjectWithTag("seed");
        if (gb != null)
        {
            gb.SetActive(false);
            
        }
        part44.SetActive(false);
        part444.SetActive(false);
        part4.SetActive(true);

        attchbtn3.SetActive(false);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;
    }


    public void watermachine12()
    {
        GameObject gb = GameObject.FindGameObjectWithTag("watermachine");
        if (gb != null)
        {
            gb.SetActive(false);
         
        }
        part5.SetActive(true);
       
        attchbtn4.SetActive(false);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;
    }
    public void chemical12()
    {
        GameObject gb = GameObject.FindGameObjectWithTag("chemical");
        if (gb != null)
        {
            gb.SetActive(false);
           
        }
        part6.SetActive(true);
      
        attchbtn5.SetActive(false);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;
    }
    public void trallyattach()
    {
        // Hides the "test"-tagged object, which is the tag that shows attchbtn, while hiding
        // attchbtn8.
        GameObject gb = GameObject.FindGameObjectWithTag("test");
        if (gb != null)
        {
            gb.SetActive(false);

        }
        attchbtn8.SetActive(false);
        gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;

        // manage.man.extra must hold at least 17 entries because indexes 15 and 16 are swapped
        // here.
        manage.man.prado2.SetActive(false);
        manage.man.tractortrally.SetActive(true);
        manage.man.extra[15].SetActive(false);
        manage.man.extra[16].SetActive(true);
        // Called last, after tractortrally has been made active.
        starttrally();
    }

    /// <summary>
    /// A single else-if chain, so only the first matching tag's button is shown on entry.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "test")
        {
            attchbtn.SetActive(true);

        }
        else
        if (other.gameObject.tag == "hall")
        {
            attchbtn2.SetActive(true);

        }
        else if (other.gameObject.tag == "seed")
        {
            attchbtn3.SetActive(true);

        }
        else if (other.gameObject.tag == "watermachine")
        {
            attchbtn4.SetActive(true);

        }
        else if (other.gameObject.tag == "chemical")
        {
            attchbtn5.SetActive(true);

        }
        else if (other.gameObject.tag == "plough")
        {
            attchbtn6.SetActive(true);

        }
        else if (other.gameObject.tag == "fork")
        {
            attchbtn7.SetActive(true);

        }
        else if (other.gameObject.tag == "trally")
        {
            attchbtn8.SetActive(true);

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
