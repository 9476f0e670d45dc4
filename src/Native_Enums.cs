/// <summary>
/// Yes/no flag where Yes is 0, and permission states where denied is -1.
/// </summary>
public enum AN_Bool {
	Yes = 0,
	No = 1
}

public enum AN_PermissionState {
	PERMISSION_GRANTED = 0, 
	PERMISSION_DENIED = -1
} 
