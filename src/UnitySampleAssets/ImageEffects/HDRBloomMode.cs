/*
 * HDR bloom choice: Auto is zero and default, then On, Off.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}
}
