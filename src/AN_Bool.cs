/// <summary>
/// Two-state flag whose Yes and No take implicit values 0 and 1.
/// </summary>
public enum  AN_Bool {
	Yes,
	No
}
