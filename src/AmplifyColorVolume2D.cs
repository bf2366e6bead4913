/*
 * The 2D-physics counterpart, reacting to AmplifyColorTriggerProxy2D colliders entering or leaving
 * this BoxCollider2D trigger.
 */
using UnityEngine;

[AddComponentMenu( "Image Effects/Amplify Color Volume 2D" )]
[RequireComponent( typeof( BoxCollider2D ) )]
public class AmplifyColorVolume2D : AmplifyColorVolumeBase
{
	void OnTriggerEnter2D( Collider2D other )
	{
		AmplifyColorTriggerProxy2D proxy = other.GetComponent<AmplifyColorTriggerProxy2D>();
		// The same gate as the 3D volume: the proxy must exist, its effect must use volumes, and
		// its mask must include this layer's bit.
		if( proxy != null && proxy.OwnerEffect.UseVolumes && ( ( 1 << gameObject.layer ) & proxy.OwnerEffect.VolumeCollisionMask ) != 0 )
		{
			proxy.OwnerEffect.EnterVolume( this );
		}
	}

	void OnTriggerExit2D( Collider2D other )
	{
		AmplifyColorTriggerProxy2D proxy = other.GetComponent<AmplifyColorTriggerProxy2D>();
		if( proxy != null && proxy.OwnerEffect.UseVolumes && ( ( 1 << gameObject.layer ) & proxy.OwnerEffect.VolumeCollisionMask ) != 0 )
		{
			proxy.OwnerEffect.ExitVolume( this );
		}
	}
}
