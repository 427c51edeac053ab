using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
 
/// <summary>
/// Boost sets the body's velocity to 50 units per second along its forward axis and shows BoostShow
/// for 5 seconds.
/// </summary>
public class management : MonoBehaviour {
 
public GameObject BoostShow;
    public void Boost()
    {
        BoostShow.SetActive(true);
        GetComponent<Rigidbody>().velocity = transform.forward * 50;
        Invoke("func",5);
    }
    private void func()
    {
        BoostShow.SetActive(false);
    }
}
