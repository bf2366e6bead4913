using UnityEngine;

/// <summary>
/// Goes on the collider that moves with the camera, so that 2D volumes find the camera's effect.
/// </summary>
public class AmplifyColorTriggerProxy2D : MonoBehaviour
{
	public AmplifyColorBase OwnerEffect;
}
