/// <summary>
/// Rope kinds, implicitly numbered 0 to 4, with NONE as default 0.
/// </summary>
public enum BasicRopeTypes  {
	NONE,
	
	Line,
	Prefab,
	Mesh,
	Cloth,
}
