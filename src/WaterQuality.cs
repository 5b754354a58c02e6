/// <summary>
/// Water quality listed High first yet coded 2, 1, 0; Low is default.
/// </summary>
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0,
}
