/*
 * Outcomes of server requests. NoError_EverythingIsGreat is 0, so an unassigned field of this
 * type, such as EventScoreHandler.error, reads as success; Unassigned_None is last.
 */
namespace BrasaVel.Server
{
    ///<summary>
    ///Server request error type.
    ///</summary>
    public enum ServerRequestErrorType
    {
        NoError_EverythingIsGreat,
        NoInternet,
        ServerTimeOut,
        
        Facebook_WrongPixID,
        
        Facebook_RejectAToken,
        
        Party_NotFound,
        Party_AddOrUpdateFailed,
        
        PixID_Conflict,
        PixID_NotFound,
        FriendCode_NotFound,
        FailedToParseServerJSON,
        
        PixID_Ghosted,
        

        Unassigned_None,
    }
}
