/// <summary>
/// Enum to represent a gender of facebook user
/// </summary>
public enum FB_Gender  {
	/// <summary>
	/// Numbering starts at 1, so zero, the default, names no gender.
	/// </summary>
	Male 	= 1,
	Female 	= 2
}
