/*
 * Declares an empty MonoBehaviour in the CompleteProject namespace, with no behaviour.
 */
using UnityEngine;

namespace CompleteProject
{
    public class Purchaser : MonoBehaviour
    {

    }
}
