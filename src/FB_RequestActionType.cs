/// <summary>
/// Request action kinds numbered 0 to 3, with Undefined as the last value.
/// </summary>
public enum FB_RequestActionType {
	
	Send,
	AskFor,
	Turn,
	Undefined
}
