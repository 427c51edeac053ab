using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

public class NosOff : MonoBehaviour {

    public Slider sld;

    public GameObject nos;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		/// <summary>
		/// Only a Player-tagged collision sets the slider to 0.01 and clears the constraints.
		/// </summary>
		void OnCollisionEnter(Collision other)
			{
				if (other.gameObject.tag == "Player") {
					print("yes");
			sld.value=0.01f;
			// The constraints are cleared on the first object found with the Player tag, which
			// need not be the one that collided.
			GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
			}
			
			}
}
