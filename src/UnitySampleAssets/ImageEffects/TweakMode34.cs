/*
 * Basic, coded zero and default, or Complex tweak mode.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic = 0,
		Complex = 1,
	}
}
