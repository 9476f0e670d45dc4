/// <summary>
/// Declares banner screen positions and in-app item kinds, each with explicit integer values.
/// </summary>
public enum AMN_BannerAlign{
	Top 		= 0,
	TopLeft 	= 1,
	TopRight	= 2,
	Bottom		= 3,
	BottomLeft	= 4,
	BottomRight = 5
}


public enum AMN_InAppType {
	CONSUMABLE = 0,
	ENTITLED = 1,
	SUBSCRIPTION = 2
}
