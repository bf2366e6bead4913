/*
 * Outlines a triangle through three waypoints in the chosen color and marks each one with a green
 * sphere of radius GizmoSize.
 */
using UnityEngine;

public class WaypointGizmo : MonoBehaviour
{
   public Color color;
    public float GizmoSize;
   public Transform w1;
    public Transform w2;
    public Transform w3;

    void OnDrawGizmos() 
    {
        // Debug.DrawLine takes its own color, so Gizmos.color does not affect these lines.
        Debug.DrawLine(w1.position, w2.position, color);
        Debug.DrawLine(w2.position, w3.position, color);
        Debug.DrawLine(w3.position, w1.position, color);

        Gizmos.color = Color.green;
        Gizmos.DrawSphere(w1.position, GizmoSize);
        Gizmos.DrawSphere(w2.position, GizmoSize);
        Gizmos.DrawSphere(w3.position, GizmoSize);
    }
}
