/*
 * Tracks delete requests for cloud saves and sub-accounts using one static counter of unanswered
 * requests. DoDeleteRequest raises the counter and starts the server query, passing
 * DoDeleteRequestCallBack as the callback, which lowers the counter again.
 * UpdateDeleteRequestManager reports whether that counter has reached zero, and only then removes
 * a sub-account's social from the user. DeleteRequest holds one request so it can be compared with
 * another.
 */
using BrasaVel.Server;
using Newtonsoft.Json;


namespace BrasaVel.ServerQuery.DeletionRequests
{
    class DeleteRequest
    {
        public string PixID;
        public string SubAccountID;
        public TypeOfDeletion typeOfDelete;

        public DeleteRequest( TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {
            PixID = _PixID;
            SubAccountID = _SubAccountID;
            typeOfDelete = _typeOfDelete;
        }

        /// <summary>
        /// CloudSave requests match on PixID alone, and SubAccount requests need both ids equal.
        /// Any other type never matches, so two CloudSave requests with the same PixID but
        /// different SubAccountIDs count as the same.
        /// </summary>
        public bool DoTheseMatch(TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {
            if (typeOfDelete == _typeOfDelete)
            {
                if (typeOfDelete == TypeOfDeletion.CloudSave)
                {
                    if (_PixID == PixID)
                        return true;                    
                }
                else if ( typeOfDelete == TypeOfDeletion.SubAccount )
                {
                    if (_PixID == PixID && _SubAccountID == SubAccountID)
                        return true;
                }
            }
            return false;
        }
    }

    class DeleteRequestManager
    {
        /// <summary>
        /// Shared by all requests; it starts at zero and is the only state the update pass reads.
        /// </summary>
        static int TotalOustandingRequests = 0;

        /// <summary>
        /// With 3 requests outstanding this returns false and deletes nothing; at 0 a SubAccount
        /// request removes its social and the call returns true.
        /// </summary>
        public static bool UpdateDeleteRequestManager(UserData user, DeleteRequest currentdeleterequest )
        {
            if (TotalOustandingRequests == 0 && currentdeleterequest.typeOfDelete == TypeOfDeletion.SubAccount)
            {
                user.socialpaircontainer.TryToDeleteThisSocial(currentdeleterequest.SubAccountID);
            }

            return TotalOustandingRequests == 0;
        }

        internal static void DoDeleteRequest( TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {
            // Raised before the query starts, so the count already includes this request when its
            // callback runs.
            TotalOustandingRequests++;

            SocialSereverQueries.DoDeleteRequest(DoDeleteRequestCallBack, _typeOfDelete, _PixID, _SubAccountID );

            
        }


        /// <summary>
        /// Both branches lower the count by one, so a failed reply frees the wait just as a
        /// successful one does.
        /// </summary>
        internal static void DoDeleteRequestCallBack(ServerRequestErrorType error)
        {
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            { 
                TotalOustandingRequests--;
            }
            else
            {
                TotalOustandingRequests--;
            }
        }

    }
}
