/// <summary>
/// License check outcomes: allow is 0, don't-allow 1, error 2.
/// </summary>
public enum AN_LicenseStatusCode {
	RESULT_ALLOW = 0,
	RESULT_DONTALLOW = 1,
	RESULT_ERROR = 2
}
