/*
 * Rate-limits enemy gunfire. MyEnemy calls RemotFire every frame while the player is in range, and
 * the canFire flag lets only one Fire coroutine run at a time, so each shot costs the target 0.3
 * health per FIreDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AIWeapon : MonoBehaviour
{
    public GameObject target;
    private bool canFire = true;
    public GameObject MuzzleFlashGFX;

    public Transform MuzzleFlashPoint;
    public float FIreDelay;

    public AudioSource FireSound;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
        FireSound = GetComponent<AudioSource>();
    }

    public void RemotFire()
    {
        if (canFire)
        {
            StartCoroutine(Fire());
        }

        // The sound is restarted whenever it has finished, whether or not a shot was started.
        if (!FireSound.isPlaying)
        {
            FireSound.Play();
        }

    }
    IEnumerator Fire()
    {
        // The flag is cleared before the wait, so calls during the delay start no second
        // coroutine; for example, a FIreDelay of 0.5 gives at most two hits, or 0.6 health, per
        // second.
        canFire = false;
        yield return new WaitForSeconds(FIreDelay);
        Instantiate(MuzzleFlashGFX, MuzzleFlashPoint.position, MuzzleFlashPoint.rotation);

        canFire = true;

        target.GetComponent<PlayerHealth>().health -= 0.3f;
    }
    public void Update()
    {


    }
}
