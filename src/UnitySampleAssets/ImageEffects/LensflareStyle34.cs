/*
 * Three lens flare styles coded 0 to 2; Ghosting is default.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum LensflareStyle34
	{
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
}
