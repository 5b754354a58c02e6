/*
 * Blurriness levels coded 1, 2 and 4; no member has zero.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum DofBlurriness
	{
		Low = 1,
		High = 2,
		VeryHigh = 4,
	}
}
