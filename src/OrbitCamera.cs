using UnityEngine;

/// <summary>
/// Turns the camera around target at distance, driven by the horizontal axis, always looking at it.
/// </summary>
public class OrbitCamera : MonoBehaviour
{
    public Transform target;
    public float distance = 5;
    public float speed = 2;
    float angle;

    // Update is called once per frame
    void Update()
    {
        angle += Input.GetAxis("Horizontal") * speed * Time.deltaTime;
        transform.position = target.position + new Vector3(System.MathF.Sin(angle), 0, -System.MathF.Cos(angle)) * distance;
        transform.LookAt(target);
    }
}
