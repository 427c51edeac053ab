using UnityEngine;

/// <summary>
/// Holds a knockout reference but runs no logic.
/// </summary>
public class GameManagement : MonoBehaviour {
    public GameObject knockout;
	// Use this for initialization
	void Awake () {
     
		
	}
	void Start () {
      
    }
	// Update is called once per frame
	void Update () {
	}
}
