using UnityEngine;

/// <summary>
/// Empty component; sliderscript holds inspector slots of this type.
/// </summary>
public class wheatcutter : MonoBehaviour {
}
