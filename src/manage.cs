using UnityEngine;

/// <summary>
/// The level's objects, reached by the other scripts through man.
/// </summary>
public class manage : MonoBehaviour {
	public static manage man;
	public GameObject[] extra;
	public Transform Arro;
	public GameObject loading, prado2, tractortrally;
	public RCC_CarControllerV3 rcc;
	public Canvas stick;

	void Awake () {
		man = this;
	}
}
