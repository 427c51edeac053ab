using UnityEngine;

/// <summary>
/// Tracks whether this collider currently overlaps a "Fire"-tagged object.
/// </summary>
public class backbool : MonoBehaviour
{
    public bool back;
    public static backbool sk;
    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so other scripts reading sk during Awake will see null.
        sk = this;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Fire")
        {
            back = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Fire")
        {
            back = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
