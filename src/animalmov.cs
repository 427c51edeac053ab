using UnityEngine;



public class animalmov : MonoBehaviour
{
    public GameObject Y;
    int a;
    Transform z;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
     

    }

    /// <summary>
    /// Touching anything not tagged "terrian1" turns Y around by 180 degrees of yaw, so it walks
    /// back.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag != "terrian1")
        {
          
            Y.transform.localEulerAngles = new Vector3(0, Y.transform.localEulerAngles.y - 180, 0);
           
         }
    }
    // Update is called once per frame
    void Update()
    {
        // Moves along Y's own forward axis at speed units per second, independent of frame rate.
        Y.transform.Translate(Vector3.forward * Time.deltaTime*speed);
    }
}
