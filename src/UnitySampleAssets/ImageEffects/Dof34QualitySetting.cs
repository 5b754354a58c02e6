/*
 * Quality settings coded 1 and 2; no member has zero.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum Dof34QualitySetting
	{
		OnlyBackground = 1,
		BackgroundAndForeground = 2,
	}
}
