using UnityEngine;
using UnityEngine.UI;

public class btnoffsc : MonoBehaviour
{
    public GameObject[] btns;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Every entry in btns must be assigned, or the loop throws at the first null.
    /// </summary>
    public void btnsoff()
    {
        for (int i = 0; i < btns.Length; i++)
        {
            btns[i].SetActive(false);
        }
    }
}
