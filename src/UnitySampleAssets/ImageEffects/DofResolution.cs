/*
 * Resolution levels High 2, Medium 3, Low 4; no member has zero.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum DofResolution
	{
		High = 2,
		Medium = 3,
		Low = 4,
	}
}
