/*
 * Drives a NavMeshAgent enemy from the ISee flag that AIManager sets. Unseen, it moves at
 * MoveSpeed; when it sees the player and is at least DistanceToAttack away, it halts. Closer than
 * that, it fires through AIWeapon and turns toward the player.
 */
using UnityEngine;
using UnityEngine.AI;

public class MyEnemy : MonoBehaviour
{
    public Transform Player;
    public float DistanceToAttack;
    public float MoveSpeed;

    public NavMeshAgent nave;

    public AIWeapon wp;
    public bool ISee;
    // Start is called before the first frame update
    void Start()
    {
        nave = GetComponent<NavMeshAgent>();
        Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ISee != true)
        {
            nave.speed = MoveSpeed;
        }

        if (ISee == true)
        {
            // At or beyond DistanceToAttack the agent stops; it only shoots inside that distance.
            if (Vector3.Distance(GetComponent<Transform>().position, Player.position) >= DistanceToAttack)
            {

                nave.speed = 0;
                // Zeroing pitch and roll keeps only the yaw, so the body stays upright.
                Vector3 newRotation = transform.rotation.eulerAngles;
                newRotation.x = 0;
                newRotation.z = 0;
                transform.rotation = Quaternion.Euler(newRotation);

            }
            else
            {
                wp.RemotFire();
                // LookAt tilts toward a higher or lower player; the next lines flatten this to yaw
                // only.
                transform.LookAt(Player.transform);
                Vector3 newRotation = transform.rotation.eulerAngles;
                newRotation.x = 0;
                newRotation.z = 0;
                transform.rotation = Quaternion.Euler(newRotation);
            }

        }
    }
}
