/// <summary>
/// Match result codes -1 to 5; WIN, not UNINITIALIZED, is the default 0.
/// </summary>
public enum GP_TBM_ParticipantResult { 
	MATCH_RESULT_UNINITIALIZED = -1, 
	MATCH_RESULT_WIN = 0,
	MATCH_RESULT_LOSS = 1,
	MATCH_RESULT_TIE = 2,
	MATCH_RESULT_NONE = 3,
	MATCH_RESULT_DISCONNECT = 4,
	MATCH_RESULT_DISAGREED = 5
}
