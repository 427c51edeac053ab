using UnityEngine;

public class adsin : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Public and empty. Calling it, for example from a UI event, does nothing.
    /// </summary>
    public void StartApp()
    {
    }
}
