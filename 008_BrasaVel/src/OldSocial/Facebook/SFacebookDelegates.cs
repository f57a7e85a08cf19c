/*
 * Declares the exit codes a friend picker reports and, inside a static class, the callback
 * signatures for login, sharing, user lists, player info and requests.
 */
using System.Collections.Generic;

namespace OldSocial.Facebook
{
    public enum FRIEND_PICKER_EXIT_CODE : int
    {
        ADDED,
        ADDED_NOBODY,
        CANCELLED,
        ERROR,
        NONE,
        /// <summary>
        /// COUNT has value 5, directly after the five codes before it.
        /// </summary>
        COUNT,
    }

    public static class FacebookDelegates
    {
        public delegate void OnLoginCompleted(bool wasLoginSuccessful);
        public delegate void OnShareComplete();    
        public delegate void OnRetrieveListOfUsers(List<FacebookUser> userList, FRIEND_PICKER_EXIT_CODE _exitCode);
        public delegate void OnRetrievePlayerInformationComplete(FacebookUser userInfo);
        public delegate void OnRetrieveRequestsComplete(System.Collections.Generic.List<FacebookRequestResponseData> requestData);
    }
}
