/*
 * Bloom blending: Screen is zero and the default, Add is one.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1
	}
}
