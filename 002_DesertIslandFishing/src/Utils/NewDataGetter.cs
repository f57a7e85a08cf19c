/*
 * Asks the Spring server for the current date and passes the answer to a DateTimeManager. Static
 * state is shared across calls: GettingDate keeps one request open at a time, and Counter allows a
 * single retry when the send fails.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.Utils
{
    class NewDataGetter
    {
        /// <summary>
        /// Counts retries since the last external call. For example, a failed send with Counter 0
        /// sets it to 1 and retries once, and a second failure stops because 1 &lt; 1 is false.
        /// </summary>
        static int Counter = 0;
        static bool GettingDate;
        public NewDataGetter()
        { }
        public static void GetDate(SEngine.Time.DateTimeManager datetimemanager, bool IsExternalCall = true)
        {
            // Only one date request may be open at a time; this flag is cleared when the answer
            // has been handled or the send fails.
            if (GettingDate)
            { return; }

            if(IsExternalCall)
            {
                // Only external calls reset the count; the retry passes false, so its count stays
                // at 1.
                Counter = 0;
            }
            GettingDate = true;
            Spring.Comms.Request.GetDateFromServer l = new Spring.Comms.Request.GetDateFromServer();
          if( Spring.Comms.SpringCommManager.Singleton.DoRequest<Spring.Comms.Request.GetDateFromServer_Response>(l, x =>
                {                  
                    try
                    {                       
                        // On an error packet the manager's date is left unchanged.
                        if (x is Spring.Comms.ErrorDataPacket)
                        {
                            Console.WriteLine("ERROR WITH DATA");
                            GettingDate = false;

                            return;
                        }

                        var y = x as Spring.Comms.Request.GetDateFromServer_Response;
                        datetimemanager.ForceDataTmeFromSpringserver(y.DTIME);
                        GettingDate = false;
                    }
                    catch
                    {
                        // Any exception while handling the response falls back to the local UTC
                        // time.
                        GettingDate = false;
                        datetimemanager.ForceDataTmeFromSpringserver(DateTime.UtcNow);
                    }
                }, true))
            { }
            else
            {
                // Cleared before the retry, or the recursive call would return at the guard.
                GettingDate = false;
                if (Counter < 1)
                {
                    Counter++;
                    GetDate(datetimemanager, false);
                }
            }
        }


    }
}
