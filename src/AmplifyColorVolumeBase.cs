/*
 * Empty base type whose instances the colour effect keeps as entered volumes.
 */
using UnityEngine;

public class AmplifyColorVolumeBase : MonoBehaviour
{
}
