using UnityEngine;

/// <summary>
/// Turns the chemical spray on; nothing here turns it back off.
/// </summary>
public class chemicalmachine1 : MonoBehaviour
{
    public GameObject chemical;
    public bool chemical1;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void btnwater()
    {
        chemical.SetActive(true);
        chemical1 = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
