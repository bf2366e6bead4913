/*
 * Each frame this compares the enemy's distance to the object tagged Player with DistanceToFollow
 * and sets MyEnemy.ISee, which MyEnemy reads to choose between moving and attacking. When the
 * player is out of range, it also re-enables Patrol.
 */
using UnityEngine;
using UnityEngine.UI;

public class AIManager : MonoBehaviour
{
    public MyEnemy my;
    public Patrol pt;
    public Transform player;
    public float DistanceToFollow;
    void Start()
    {
        my = GetComponent<MyEnemy>();
        pt = GetComponent<Patrol>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {

        // The bound is inclusive, so at exactly DistanceToFollow the enemy still sees the player.
        if (Vector3.Distance(transform.position, player.position) <= DistanceToFollow)
        {
            if (my.ISee != true)
            {
                my.ISee = true;
            }

        }
        else
        {

            if (pt.enabled != true)
            {
                pt.enabled = true;
            }

            if (my.ISee == true)
            {
                my.ISee = false;
            }
        }
    }
}
