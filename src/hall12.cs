using UnityEngine;

public class hall12 : MonoBehaviour {
	public bool hall99;
	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().enabled = false;
		hall99 = false;
	}

	/// <summary>
	/// The animator stays off from Start until this call, which also sets hall99.
	/// </summary>
	public void bladeover()
	{
		GetComponent<Animator>().enabled=true ;
		hall99 = true;
	}
}
