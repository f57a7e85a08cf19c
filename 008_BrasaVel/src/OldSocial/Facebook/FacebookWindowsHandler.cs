/*
 * Imitates a Facebook handler for Windows builds with built-in users and artificial delays. Login,
 * player info and pending requests each start a task that only sleeps, then invoke the callback
 * from a ContinueWith continuation, so the callback can arrive on another thread after the method
 * has returned. Login and player info can fail at random, with probability chanceOfFailure. The
 * friend picker answers at once on the caller's thread. Two public fields let a caller replace the
 * returned player and friend list before making the calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace OldSocial.Facebook
{
    public class FacebookWindowsHandler : FacebookHandler
    {
        /// <summary>
        /// Written only by Login's continuation: true on success and false on a random failure.
        /// </summary>
        private bool isLoggedIn = false;

        /// <summary>
        /// Compared with Random.NextDouble, which falls in [0, 1). With 0.0 no call fails, with 1.0
        /// every call fails, and with 0.25 about one call in four fails. Only Login and
        /// RetrievePlayerInformationAsync read it.
        /// </summary>
        public double chanceOfFailure;

        /// <summary>
        /// When non-null, RetrievePlayerInformationAsync returns this user instead of the built-in
        /// one, but only after a call has passed the random failure check.
        /// </summary>
        public FacebookUser EggMyFacebookHack = null;
		/// <summary>
		/// When it holds any entries, OpenFriendPicker passes this same list object to its
		/// callback, so changes the callback makes show up here.
		/// </summary>
		public List<FacebookUser> EggFacebookFriendsHack = new List<FacebookUser>();

        public FacebookWindowsHandler(double _chanceOfFailure = 0.0)
        {
            chanceOfFailure = _chanceOfFailure;
        }

        /// <summary>
        /// Always throws, whatever the session state.
        /// </summary>
        public override bool HasOpenSession()
        {
            throw new Exception("DO NOT USE THIS CLASS EXCEPT ON WINDOWS BUILDS");
        }

		public override void Login(FacebookDelegates.OnLoginCompleted onLoginCompleteCallback)
        {
            // The one-second sleep runs on the task, so Login returns at once and the outcome
            // comes later through the continuation.
            Task onLoginCompleteTask = new Task(() =>
            {
                Thread.Sleep(1000);
            });

            onLoginCompleteTask.Start();

            onLoginCompleteTask.ContinueWith((continuationAction) =>
            {
                // A new Random is created on each call, so each login makes its own independent
                // failure draw.
                if (new Random().NextDouble() < chanceOfFailure)
                {
                    isLoggedIn = false;
                    onLoginCompleteCallback.Invoke(false);
                    return;
                }
                isLoggedIn = true;
                onLoginCompleteCallback.Invoke(true);

                return;
            });

        }

		public override void RetrievePlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
        {
            Task retrievePlayerInfoAsyncTask=new Task(()=>{
                Thread.Sleep(100);
            });
            retrievePlayerInfoAsyncTask.Start();

            retrievePlayerInfoAsyncTask.ContinueWith((continuationAction) =>
            {
                // On failure the callback gets null rather than a user, so the caller has to check
                // for null.
                if (new Random().NextDouble() < chanceOfFailure)
                {
                    onRetrievePlayerInfoCallback.Invoke(null);
                    return;
                }

                // Checked after the failure draw, so a non-zero chanceOfFailure can still hide the
                // override.
                if (EggMyFacebookHack != null)
                {
                    onRetrievePlayerInfoCallback.Invoke(EggMyFacebookHack);
                    return;
                }

                onRetrievePlayerInfoCallback.Invoke(new FacebookUser
                    (
                    "ATOKEN",
                    "00000000001112222",
                    "SUPERDUPERLUPERRUPERTROOPER",
                    "SUPERDUPERLUPERRUPERTROOPER",
                    "SUPERDUPERLUPERRUPERTROOPER",
                    "SUPERDUPERLUPERRUPERTROOPER",
                    "SUPERDUPERLUPERRUPERTROOPER",
                    "SUPERDUPERLUPERRUPERTROOPER"));
                return;
            });
            
   
        }

        public override void OpenFriendPicker(bool allowMultiSelect
            , HashSet<string> friendsIDMask
            , FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback)
        {
            List<FacebookUser> ret = new List<FacebookUser>();

            // A null mask skips this check. A mask that contains the literal string "id" ends the
            // call with an empty list, still reported as ADDED.
            if (friendsIDMask != null)
            {
                if(friendsIDMask.Contains("id"))
                {
                    onFriendPickerSelectionCompleteCallback.Invoke(ret,FRIEND_PICKER_EXIT_CODE.ADDED);                               
                    return;
                }
            }

            // An empty override list falls through to the five built-in users.
            if (EggFacebookFriendsHack.Count > 0)
            {
                ret = EggFacebookFriendsHack;
            }
            else
            {
                ret.Add(new FacebookUser("ATOKEN", "11122220000000000", "UBERLICIOUSSEXIMICIOUSDELICIOUS", "UBERLICIOUSSEXIMICIOUSDELICIOUS", "UBERLICIOUSSEXIMICIOUSDELICIOUS", "UBERLICIOUSSEXIMICIOUSDELICIOUS", "UBERLICIOUSSEXIMICIOUSDELICIOUS", "UBERLICIOUSSEXIMICIOUSDELICIOUS"));

                ret.Add(new FacebookUser("ATOKEN", "10000000000000001", "Tester", "Tester", "Tester", "Tester", "Tester", "Tester"));
                ret.Add(new FacebookUser("ATOKEN", "10000000000000002", "Alex", "Alex", "Alex", "Alex", "Alex", "Alex"));
                ret.Add(new FacebookUser("ATOKEN", "10000000000000003", "TESTER", "TESTER", "TESTER", "TESTER", "TESTER", "TESTER"));
                ret.Add(new FacebookUser("ATOKEN", "1000000000000004", "Robin", "Robin", "Robin", "Robin", "Robin", "Robin"));          
            }

            // Runs on the caller's thread before OpenFriendPicker returns, unlike the task-based
            // methods.
            onFriendPickerSelectionCompleteCallback.Invoke(ret,FRIEND_PICKER_EXIT_CODE.ADDED);
        }

        public override void RetrieveAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback)
        {
            Task pendingRequestsTask = new Task(() =>
            {
                Thread.Sleep(100);
            });
            pendingRequestsTask.Start();

            pendingRequestsTask.ContinueWith((continuationAction) =>
            {
                // This continuation has no failure check, so it always delivers requests.
                List<FacebookRequestResponseData> ret = new List<FacebookRequestResponseData>();
                // One dictionary instance is shared by all three requests, so changing it through
                // one request changes it for the others.
                Dictionary<string, string> PlayerAppData = new Dictionary<string, string>();

                PlayerAppData.Add("sgGameMode", "Chapteh");
                PlayerAppData.Add("humanfeet", "0");
                PlayerAppData.Add("humantorso", "0");
                PlayerAppData.Add("pants", "0");
                PlayerAppData.Add("shirt", "0");
                PlayerAppData.Add("humanhead", "0");
                PlayerAppData.Add("hair", "0");

                // Builds three requests, i = 0, 1, 2, named "Tommy0" with id "id0" and "fbID0"
                // through "Tommy2" with "id2" and "fbID2".
                for (int i = 0; i < 3; ++i)
                {
                    ret.Add(new FacebookRequestResponseData("Tommy" + i, "id" + i, "fbID" + i, "asdasd", PlayerAppData));
                }

                onRetrievePendingRequestsCallback.Invoke(ret);
            });
        }
    }
}
