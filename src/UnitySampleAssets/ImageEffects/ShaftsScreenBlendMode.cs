/*
 * Shafts blending: Screen is zero and default, Add is one.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum ShaftsScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}
}
