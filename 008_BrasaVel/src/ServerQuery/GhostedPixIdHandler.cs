/*
 * One-shot static hand-off. Code elsewhere sets OldPixId, NewPixId and then HandleNow, and the
 * next HandleGhostedPixId call passes both ids to the user once and clears them.
 */
using Spring.Comms;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery
{
    class GhostedPixIdHandler
    {
        public static void HandleGhostedPixId(UserData user)
        {
            if (HandleNow)
            {
                HandleNow = false;
                user.PixIDWasChanged(OldPixId, NewPixId);
                OldPixId = string.Empty;
                NewPixId = string.Empty;
            }
        }

        internal static bool HandleNow = false;
        internal static string OldPixId = string.Empty;
        internal static string NewPixId = string.Empty;
    }
}
