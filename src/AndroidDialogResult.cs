/// <summary>
/// Dialog outcomes are coded 0 to 5, from yes through closed.
/// </summary>
public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}
