/*
 * Sun shafts resolution: Low 0, Normal 1, High 2, Low default.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum SunShaftsResolution
	{
		Low = 0,
		Normal = 1,
		High = 2,
	}
}
