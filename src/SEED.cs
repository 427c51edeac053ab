using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

/// <summary>
/// The first time the player enters this trigger while a.blade or b.hall99 is true, lowers the
/// wheat transform by 2.5 units and shows a particle object for 3 seconds. wh then blocks any
/// repeat.
/// </summary>
public class SEED : MonoBehaviour {

	public blademove_script a;
	public hall12 b;
	public Transform wheat;
	public bool wh;
	public GameObject particle;
	// Use this for initialization
	void Start () {
		Debug.Log(a.blade);
		
	}
	void OnTriggerEnter(Collider other)
	{
		if (!wh) {
			if (a.blade) {
				if (other.gameObject.tag == "Player") {
				particle.SetActive(true);
				// particleoff hides the particle object again after 3 seconds.
				Invoke("particleoff",3);
				wheat.position=new Vector3(wheat.position.x,wheat.position.y-2.5f,wheat.position.z);
				Debug.Log(a.blade);
				wh=true;
				}
			}else if (b.hall99) {
				if (other.gameObject.tag == "Player") {
				particle.SetActive(true);
				Invoke("particleoff",3);
				wheat.position=new Vector3(wheat.position.x,wheat.position.y-2.5f,wheat.position.z);
				Debug.Log(a.blade);
				wh=true;
				}
			}
		}
	}
	void particleoff(){
		particle.SetActive(false);
		}
	// Update is called once per frame
	void Update () {
		
	}
}
