using UnityEngine;

/// <summary>
/// Component with an inspector slot for an arrow object and empty lifecycle methods.
/// </summary>
public class arrowscrpt : MonoBehaviour
{
    public GameObject arrow;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
