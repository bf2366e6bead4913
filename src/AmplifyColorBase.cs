using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the volumes that the camera is inside, in the order entered; the last one entered is in
/// force. The colour grading itself is the renderer's part.
/// </summary>
public class AmplifyColorBase : MonoBehaviour
{
	public bool UseVolumes = false;
	public int VolumeCollisionMask = ~0;

	List<AmplifyColorVolumeBase> volumes = new List<AmplifyColorVolumeBase>();

	public AmplifyColorVolumeBase CurrentVolume
	{
		get { return volumes.Count > 0 ? volumes[ volumes.Count - 1 ] : null; }
	}

	public void EnterVolume( AmplifyColorVolumeBase volume )
	{
		volumes.Add( volume );
	}

	public void ExitVolume( AmplifyColorVolumeBase volume )
	{
		volumes.Remove( volume );
	}
}
