/*
 * Flags enum: BackgroundAndForeground, 0x3, is the two single bits combined.
 */
using System;

namespace UnitySampleAssets.ImageEffects
{
	[Flags]
	public enum BokehDestination
	{
		Background = 0x1,
		Foreground = 0x2,
		BackgroundAndForeground = 0x3,
	}
}
