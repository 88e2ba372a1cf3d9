/// <summary>
/// In-app resolution codes: success 0, failure 1, invalid product 2, cancelled 3.
/// </summary>
public enum GADInAppResolution{
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
}
