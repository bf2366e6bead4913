/*
 * Water quality levels ordered Low 0, Medium 1, High 2, so they compare numerically.
 */
namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
