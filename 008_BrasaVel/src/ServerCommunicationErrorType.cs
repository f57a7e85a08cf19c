/*
 * UnknownError is 0, so an unset value reads as UnknownError, not None.
 */
namespace BrasaVel
{
    public enum ServerCommunicationErrorType
    {
        UnknownError,
        TimeOut,
        NotConnectedToSpringServer,
        SUCCESS,
        NoInternetConnection,
        NotFound,
        None,
    }
}
