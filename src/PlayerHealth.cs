/*
 * Start runs as a coroutine that adds 0.3 health every 0.7 seconds for the object's lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public float health = 100;

    IEnumerator Start()
    {
        while (true)
        {


            yield return new WaitForSeconds(0.7f);
            health += 0.3f;
        }
    }
}
