/*
 * An edit-mode image effect whose behaviour comes from AmplifyColorBase.
 */
using UnityEngine;

[AddComponentMenu( "Image Effects/Amplify Color" )]
[ExecuteInEditMode]
[ImageEffectTransformsToLDR]
public sealed class AmplifyColorEffect : AmplifyColorBase
{
}
