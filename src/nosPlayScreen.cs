using UnityEngine;
using UnityEngine.UI;
using UnityEngine.VR;

/// <summary>
/// Onfunc and Offfunc find the object tagged "nos" and turn its particle emission on or off; if
/// that object has no ParticleSystem, nothing changes.
/// </summary>
public class nosPlayScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		 public void Onfunc()
					{
						if(GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>())
						{
						GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>().enableEmission=true;
					}
				}
			
				public void Offfunc()
				{
					if(GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>())
					{
					GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>().enableEmission=false;
				}
			}

			    

}
