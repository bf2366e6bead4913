/*
 * A 3D box trigger that calls EnterVolume or ExitVolume on the effect that owns an entering or
 * leaving AmplifyColorTriggerProxy.
 */
using UnityEngine;

[AddComponentMenu( "Image Effects/Amplify Color Volume" )]
[RequireComponent ( typeof ( BoxCollider ) )]
public class AmplifyColorVolume : AmplifyColorVolumeBase
{
	void OnTriggerEnter( Collider other )
	{
		AmplifyColorTriggerProxy proxy = other.GetComponent<AmplifyColorTriggerProxy>();
		// Acts only if the effect uses volumes and this object's layer bit is set in its mask; for
		// example, layer 3 gives 1<<3 = 8.
		if( proxy != null && proxy.OwnerEffect.UseVolumes && ( ( 1 << gameObject.layer ) & proxy.OwnerEffect.VolumeCollisionMask ) != 0 )
		{
			proxy.OwnerEffect.EnterVolume( this );
		}
	}

	void OnTriggerExit( Collider other )
	{
		AmplifyColorTriggerProxy proxy = other.GetComponent<AmplifyColorTriggerProxy>();
		if( proxy != null && proxy.OwnerEffect.UseVolumes && ( ( 1 << gameObject.layer ) & proxy.OwnerEffect.VolumeCollisionMask ) != 0 )
		{
			proxy.OwnerEffect.ExitVolume( this );
		}
	}
}
