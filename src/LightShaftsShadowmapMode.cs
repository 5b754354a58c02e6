/// <summary>
/// Two shadowmap modes: Dynamic is zero, so it is the default, and Static is one.
/// </summary>
public enum LightShaftsShadowmapMode
{
	Dynamic = 0,
	Static = 1,
}
