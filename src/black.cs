using UnityEngine;
using UnityEngine.UI;

public class black : MonoBehaviour
{
    public Image im;
    public GameObject can;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Hides can once the animator returns to its "New State" state, meaning the transition
        // clip has finished.
        if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State") && GetComponent<Animator>().isActiveAndEnabled)
        {
            can.SetActive(false);
        }
    }

}
