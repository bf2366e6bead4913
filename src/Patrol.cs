using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
public class Patrol : MonoBehaviour {

    public Transform[] points;
    private int destPoint = 0;
    private NavMeshAgent agent;
    public float speedMove = 1;
    void Start () {
        agent = GetComponent<NavMeshAgent>();
 
        agent.autoBraking = true;
 
        GotoNextPoint();
        StartCoroutine(CheckArrival());
    }

    /// <summary>
    /// Each pass waits a frame, then starts a fresh copy of itself instead of looping.
    /// </summary>
    IEnumerator CheckArrival()
    {
        yield return new WaitForSeconds(0);

        // Within 1.4 units of the current destination, the agent moves on to the next waypoint.
        if (agent.remainingDistance < 1.4f) {
            agent.speed = 0;
            agent.acceleration = 400;
            agent.speed =  speedMove;
            agent.acceleration = 10;
            GotoNextPoint();
        }

        StartCoroutine(CheckArrival());
    }
 
    /// <summary>
    /// Visits points in order and wraps, so three points give 0, 1, 2, 0.
    /// </summary>
    public void GotoNextPoint() {
        // Returns if no points have been set up
        if (points.Length == 0)
            return;
 
        // Set the agent to go to the currently selected destination.
        agent.destination = points[destPoint].position;
 
        // Choose the next point in the array as the destination,
        // cycling to the start if necessary.
        destPoint = (destPoint + 1) % points.Length;
    }
 }
