using UnityEngine;



public class animalmov1 : MonoBehaviour
{
    public GameObject Y;
    int a;
    Transform z;
    public float k;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        // Only objects tagged "cube1" turn Y around by 180 degrees. Other contacts are ignored.
        if (other.gameObject.tag == "cube1")
        {
            Y.transform.localEulerAngles = new Vector3(0, Y.transform.localEulerAngles.y + 180, 0);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Moves along Y's forward axis at k units per second.
        Y.transform.Translate(Vector3.forward * Time.deltaTime * k);
    }
}
