/// <summary>
/// RELIABLE is 0, UNRELIABLE is 1; same values as GP_RTM_MessageType.
/// </summary>
public enum GP_RTM_PackageType {
	RELIABLE = 0,
	UNRELIABLE = 1
}
