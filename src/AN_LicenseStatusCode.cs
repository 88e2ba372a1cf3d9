/// <summary>
/// License check outcome codes: allow is 0, don't-allow is 1, error is 2.
/// </summary>
public enum AN_LicenseStatusCode {
	RESULT_ALLOW = 0,
	RESULT_DONTALLOW = 1,
	RESULT_ERROR = 2
}
