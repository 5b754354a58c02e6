/*
 * Simple, coded zero and the default, or Advanced color correction.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum ColorCorrectionMode
	{
		Simple = 0,
		Advanced = 1,
	}
}
