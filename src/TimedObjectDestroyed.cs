using UnityEngine;

public class TimedObjectDestroyed : MonoBehaviour
{
    public float time;
    // Start is called before the first frame update
    void Start()
    {
        // Removes the whole GameObject time seconds after Start runs.
        Destroy(gameObject, time);
    }


}
