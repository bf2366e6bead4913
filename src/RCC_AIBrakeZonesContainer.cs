/*
 * Draws each listed brake zone in the editor as a translucent red box sized to its BoxCollider.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

    /// <summary>
    /// Brake zones.
    /// </summary>
    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos() {

        for (int i = 0; i < brakeZones.Count; i++) {

            // Using the zone's matrix lets the cube draw at Vector3.zero while following its
            // position, rotation and scale.
            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1, 0, 0, .25f);

            Vector3 cubeSize = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, cubeSize);
        }
    }
}
