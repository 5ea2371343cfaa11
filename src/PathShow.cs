/*
 * Draws editor lines joining the child transforms in hierarchy order, so the path they form is
 * visible.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{

    public Transform[] AllPaths;
    public Color GizmoColor;

    void OnDrawGizmos()
    {
        AllPaths = transform.GetComponentsInChildren<Transform>();
        Gizmos.color = GizmoColor;

        for (int i = 0; i < AllPaths.Length; i++)
        {

            // With root, A, B, C listed, lines join A–B and B–C, and the root stays unlinked.
            if (i > 1 && AllPaths[i] != transform)
            {

                Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
            }
        }
    }
}
