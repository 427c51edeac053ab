using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

public class wrack : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		/// <summary>
		/// Player-tagged collisions are detected, but no action is taken on them.
		/// </summary>
		void OnCollisionEnter(Collision other)
			{
				if (other.gameObject.tag == "Player") {
			}
			
			}
}
