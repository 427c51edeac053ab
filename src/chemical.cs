using UnityEngine;

/// <summary>
/// Turns the water effect on; nothing here turns it back off.
/// </summary>
public class chemical : MonoBehaviour
{
    public GameObject waterfal;
    public bool water;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void btnwater()
    {
        waterfal.SetActive(true);
        water = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
