using UnityEngine;


/// <summary>
/// STATE_UNLOCKED is 0, so a zero-initialised value reads as unlocked, not hidden.
/// </summary>
public enum GPAchievementState
{
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2, 
} 

public enum GPAchievementType
{
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1,
} 

/// <summary>
/// Values match GK_TimeSpan member for member, though the two are distinct types.
/// </summary>
public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
} 

/// <summary>
/// GLOBAL is 0 here but 1 in GK_CollectionType, so casting between the two swaps GLOBAL and
/// FRIENDS.
/// </summary>
public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
} 


public enum GPConnectionState
{	
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3
} 

/// <summary>
/// No member is 0, so a zero-initialised value is not a named request type.
/// </summary>
public enum GPGameRequestType
{	
	TYPE_GIFT = 1,
	TYPE_WISH = 2,
} 


/// <summary>
/// Codes 8 to 13 are unassigned and server-side codes begin at 2000, so the members are not one
/// contiguous range.
/// </summary>
public enum GP_AppStateStatusCodes {
	STATUS_OK = 0,
	
	STATUS_INTERNAL_ERROR = 1,	// Internal error or timeout. Applications can retry upon seeing this error code.
	STATUS_CLIENT_RECONNECT_REQUIRED = 2, // The application must reconnect to the service.
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA = 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,	// Network error: the request is saved to be sent out later.
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
	STATUS_DEVELOPER_ERROR = 7,

	STATUS_INTERRUPTED = 14,	// An operation was interrupted (for example, by the user). This may have side effects depending on the API, so please check the API you are calling for handling ('INTERRUPTED') results.
	STATUS_TIMEOUT = 15,	// An operation timed out. This may have side effects depending on the API, so please check the API you are calling for handling ('TIMEOUT') results.


	// The following codes correspond to server-side error codes.
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,	// The server-side data was updated before we uploaded our data. The application should get the server-side data, resolve any conflict, and try again.
	STATUS_WRITE_SIZE_EXCEEDED	= 2001,	// The server will accept only modifications of up to 2k in a single request due to protocol limitations.
	STATUS_STATE_KEY_NOT_FOUND	= 2002,	// State key not found on the server. The key might have been cleared previously. Please check its initialization.
	STATUS_STATE_KEY_LIMIT_EXCEEDED	= 2003	// The application has exceeded its cloud storage quota. The check is done on the server side. If an app is taking up too much space, we may ask the developer to save some old data and rethink its cloud data strategy.
} 
 

/// <summary>
/// The first three values match AdroidActivityResultCodes, and game-service results begin at 10001.
/// </summary>
public enum GP_GamesActivityResultCodes {	
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
	RESULT_RECONNECT_REQUIRED = 10001,
	RESULT_SIGN_IN_FAILED = 10002,
	RESULT_LICENSE_FAILED = 10003,
	RESULT_APP_MISCONFIGURED = 10004,
	RESULT_LEFT_ROOM = 10005,
	RESULT_NETWORK_FAILURE = 10006,
	RESULT_SEND_REQUEST_FAILED = 10007,
	RESULT_INVALID_ROOM = 10008
}  



public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME = 0,
	INVITATION_TYPE_TURN_BASED = 1
}

/// <summary>
/// Values are not sequential and SERVICE_UPDATING is 18, so the members do not form a dense range.
/// </summary>
public enum GP_PlayServicesStatus {
	SUCCESS = 0,
	SERVICE_MISSING = 1,
	SERVICE_UPDATING = 18,
	SERVICE_VERSION_UPDATE_REQUIRED = 2,
	SERVICE_DISABLED = 3,
	SERVICE_INVALID = 9
} 


public enum GP_QuestSortOrder {
	SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
	SORT_ORDER_ENDING_SOON_FIRST = 1
} 


/// <summary>
/// Values start at 1, so a zero value names no quest state.
/// </summary>
public enum GP_QuestState {
	STATE_UPCOMING = 1,
	STATE_OPEN = 2,
	STATE_ACCEPTED = 3,
	STATE_COMPLETED = 4,
	STATE_EXPIRED = 5,
	STATE_FAILED = 6
}  

/// <summary>
/// Same values as GP_RTM_PackageType, so casting between them keeps reliable and unreliable
/// aligned.
/// </summary>
public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable = 1
}

public enum GP_RTM_PackageType {
	RELIABLE = 0,
	UNRELIABLE = 1
}

/// <summary>
/// The state of a participant in a real-time match.
/// </summary>
public enum GP_RTM_ParticipantStatus {
	STATUS_NOT_INVITED_YET = 0,  // Participant has not been invited to the match yet.
	STATUS_INVITED = 1,  // An invitation has been sent to the participant.
	STATUS_JOINED = 2,  // The participant has accepted their invitation and joined the room.
	STATUS_DECLINED = 3,  // The participant declined their invitation.
	STATUS_LEFT = 4,  // The participant has left the match.
	STATUS_FINISHED = 5,  // The participant has finished the match.
	STATUS_UNRESPONSIVE = 6  // The participant has become unresponsive (no network might be available).
} 

/// <summary>
/// The status of a real-time room.
/// </summary>
public enum GP_RTM_RoomStatus {
	/// <summary>
	/// ROOM_VARIANT_DEFAULT is negative and lies outside the 0 to 3 room statuses.
	/// </summary>
	ROOM_VARIANT_DEFAULT = -1,
	ROOM_STATUS_INVITING = 0, 
	ROOM_STATUS_AUTO_MATCHING = 1, 
	ROOM_STATUS_CONNECTING = 2,  
	ROOM_STATUS_ACTIVE = 3  
}  



public enum GP_TBM_MatchesSortOrder {
	SORT_ORDER_MOST_RECENT_FIRST = 0,
	SORT_ORDER_SOCIAL_AGGREGATION = 1
} 

/// <summary>
/// Possible match statuses.
/// </summary>
public enum GP_TBM_MatchStatus {
	MATCH_STATUS_AUTO_MATCHING = 0,  // The match is in the initialization process
	MATCH_STATUS_ACTIVE = 1,  // Player can use TakeTurn to participate in the match.
	MATCH_STATUS_COMPLETE = 2,  // The match has completed in a normal way.
	MATCH_STATUS_EXPIRED = 3,
	MATCH_STATUS_CANCELED  = 4
} 

/// <summary>
/// Possible match turn statuses.
/// </summary>
public enum GP_TBM_MatchTurnStatus {
	MATCH_TURN_STATUS_INVITED = 0,   // The match has been initialized but not all participants have joined.
	MATCH_TURN_STATUS_MY_TURN = 1,  // The current local player is required to take their turn when they are ready to do so.
	MATCH_TURN_STATUS_THEIR_TURN = 2,  // The current local player must wait for another participant to take their turn.
	MATCH_TURN_STATUS_COMPLETE = 3 // An error has occurred or the match is complete. Either way, no more turns should be taken.
} 

/// <summary>
/// The possible results of a turn-based match.
/// </summary>
public enum GP_TBM_ParticipantResult {
	MATCH_RESULT_UNINITIALIZED = -1,  // Unknown result.
	MATCH_RESULT_WIN = 0,  // The player won.
	MATCH_RESULT_LOSS = 1,  // The player lost.
	MATCH_RESULT_TIE = 2,  // The player tied.
	MATCH_RESULT_NONE = 3,  // There was no result (the match hasn't finished yet or the participant abandoned the match).
	MATCH_RESULT_DISCONNECT = 4,
	MATCH_RESULT_DISAGREED = 5
}
