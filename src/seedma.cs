using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

public class seedma : MonoBehaviour {
	public bool seed99;
	public GameObject btn;
	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().enabled = false;
		seed99 = false;
	}

	/// <summary>
	/// The animator stays off from Start until this call, which also sets seed99.
	/// </summary>
	public void bladeover()
	{
		GetComponent<Animator>().enabled=true ;
		seed99 = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
