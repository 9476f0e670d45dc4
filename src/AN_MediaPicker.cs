/// <summary>
/// Declares camera capture modes and external storage folder kinds, each with explicit integer
/// codes.
/// </summary>
public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
}


public enum AN_ExternalStorageType {
	Music = 0,
	Podcasts = 1,
	Ringtones = 2 ,
	Alarms = 3,
	Notifications = 4,
	Pictures = 5,
	Movies = 6,
	Download = 7,
	DCIM = 8,
	Documents = 9
}
