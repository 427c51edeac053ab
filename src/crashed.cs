using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Player collision branch does nothing.
/// </summary>
public class crashed : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag =="Player")
		{
			
		}
	}
}
