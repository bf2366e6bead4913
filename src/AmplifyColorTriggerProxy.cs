using UnityEngine;

/// <summary>
/// Goes on the collider that moves with the camera, so that volumes find the camera's effect.
/// </summary>
public class AmplifyColorTriggerProxy : MonoBehaviour
{
	public AmplifyColorBase OwnerEffect;
}
