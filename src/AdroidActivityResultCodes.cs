/// <summary>
/// Success is -1, not 0, and a zero result means canceled.
/// </summary>
public enum AdroidActivityResultCodes {
	/// Standard activity result: operation succeeded.
	RESULT_OK = -1,
	/// Standard activity result: operation canceled.
	RESULT_CANCELED = 0,
	/// Start of user-defined activity results.
	RESULT_FIRST_USER = 1,
}
