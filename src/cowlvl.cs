/*
 * When the player enters the trigger, sets the "drop" bool on anim's Animator, which Start cached,
 * disables manage.man.rcc and shows extra[31]. Two seconds later, on swaps manage.man extra[26]
 * for extra[29] and hides the first child of manage.man.Arro. Two seconds after that, win calls
 * GamePoint.game.EndCanWin.
 */
using UnityEngine;

public class cowlvl : MonoBehaviour
{
    public GameObject[] extra;
    public GameObject anim,rcc;
    public Animator ani;
    // Start is called before the first frame update
    void Start()
    {
        ani = anim.GetComponent<Animator>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ani.SetBool("drop", true);
            Invoke("on",2f);
            manage.man.rcc.enabled = false;
            manage.man.extra[31].SetActive(true);
        }
    }
    void on()
    {
        manage.man.extra[26].SetActive(false);
        manage.man.extra[29].SetActive(true);
            manage.man.Arro.GetChild(0).gameObject.SetActive(false);
            Invoke("win", 2f);
      
    }
    void win()
    {
        GamePoint.game.EndCanWin();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
