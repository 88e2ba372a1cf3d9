/// <summary>
/// Permission status: Granted is 0, so it is the default; Declined 1.
/// </summary>
public enum FB_PermissionStatus   {
	Granted 		= 0,
	Declined	= 1,
}
