/// <summary>
/// Reliable is 0, Unreliable is 1; same values as GP_RTM_PackageType.
/// </summary>
public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable = 1
}
