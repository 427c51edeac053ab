/*
 * Draws scene-view gizmo lines joining this object's descendants in hierarchy order.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
    public Transform[] AllPaths;
    public Color Cgizmoz;

    void OnDrawGizmos()
    {
        AllPaths = GetComponentsInChildren<Transform>();

        int PathCount = AllPaths.Length;
        for (int i = 0; i < PathCount; i++)
        {
            // Index 0 is this transform itself, so lines start from descendant 1 to descendant 2.
            if (i > 1 && AllPaths[i] != transform)
            {
                Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
            }
        }
    }
}
