/// <summary>
/// Groups enums for score time spans, leaderboard scope, invite replies, send modes, match and
/// participant states, photo sizes, log levels, picker modes, dialog results and gallery image
/// formats.
/// </summary>
public enum GC_ScoreTimeSpan {
	TODAY = 0,
	WEEK = 1,
	ALL_TIME = 2
}


/// <summary>
/// FRIENDS is 0 and GLOBAL is 1 here, the reverse of GPCollectionType, so the raw values don't
/// carry over between the two enums.
/// </summary>
public enum GK_CollectionType {
	GLOBAL = 1,
	FRIENDS = 0
}


public enum GK_InviteRecipientResponse {
	Accepted = 0,
	Declined = 1,
	Failed = 2,
	Incompatible = 3,
	UnableToConnect = 4,
	NoAnswer = 5,
}


public enum GK_MatchSendDataMode {
	RELIABLE = 0,
	UNRELIABLE = 1
}


public enum GK_MatchType {
	TurnBased = 0,
	RealTime = 1
}


/// <summary>
/// Members without explicit values count up from 0, so Unknown is 0 and Matching is 3.
/// </summary>
public enum GK_TurnBasedMatchStatus {
	Unknown,
	Open,
	Ended,
	Matching
}


public enum GK_PhotoSize {
	GKPhotoSizeSmall = 0,
	GKPhotoSizeNormal = 1
}

public enum GK_PlayerConnectionState {
	Unknown,
	Connected,
	Disconnected
}


public enum GK_TimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

public enum GK_TurnBasedParticipantStatus {
	Unknown,
	Invited,
	Declined,
	Matching,
	Active,
	Done
}

public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}



public enum IOSDateTimePickerMode {
	Time = 1, 
	Date = 2, 
	DateAndTime = 3,
	CountdownTimer = 4
}



public enum IOSDialogResult {
	YES = 0,
	NO = 1, 
	RATED = 2, 
	REMIND = 3,
	DECLINED = 4
}

public enum IOSGalleryLoadImageFormat {
	PNG = 0, 
	JPEG = 1
}
