/*
 * Sends the player's party requests to the server and collects the answers for later use. Each
 * ServerCall_ method builds one request object from the caller's data. It tags the player's own
 * id, and any member id, through SocialTypes.PrependReturn with SocialType.Selvanex. It passes
 * QueuePartyResponse as the callback, so every party answer lands in the shared static
 * partyresponses list in arrival order. Leaderboard answers skip that queue and simply replace the
 * one stored before.
 */
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.ServerQuery.Party;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Party calls and the leaderboard answers. Every party answer is queued in partyresponses;
    /// ServerQueryManager applies it to the user on its update pass.
    /// </summary>
    partial class SocialSereverQueries
    {
        /// <summary>
        /// Static and shared by every caller; nothing here removes entries, so answers to several
        /// requests can pile up between reads.
        /// </summary>
        internal static List<ServerRespondedToPartyRequestBase> partyresponses = new List<ServerRespondedToPartyRequestBase>();

        /// <summary>
        /// Only the latest leaderboard answers are kept; a newer answer overwrites the older one
        /// whether or not it was read.
        /// </summary>
        internal static Leaderboard.GetLeaderboardRequestResponse LastLeaderboard;
        internal static Leaderboard.AddOrUpdateLeaderboardRequestResponse LastLeaderboardUpdate;

        /// <summary>
        /// One callback serves every party request, so answers of all kinds end up in the same
        /// list.
        /// </summary>
        static void QueuePartyResponse(ServerRespondedToPartyRequestBase resp)
        {
            partyresponses.Add(resp);
        }

        internal static void ServerCall_GetParty(PartyType _partyType, string pixid, string clanid)
        {
            // Nothing here keeps the request object; its answer reaches this class only through
            // QueuePartyResponse.
            new DoGetPartyRequest(new GetParty()
            {
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid),
                t = _partyType
            }, QueuePartyResponse);
        }

        internal static void ServerCall_CreateParty(CreatePartyRequest req, string pixid)
        {
            new DoCreateParty(new CreateParty()
            {
                t = req.partyTypeToCreate,
                n = req.partyNameToCreate,
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_JoinParty(JoinPartyRequest req, string pixid)
        {
            new DoJoinParty(new JoinParty()
            {
                t = req.partyTypeToJoin,
                c = req.partyIdToJoin,
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_ExitParty(ExitPartyRequest req, string pixid)
        {
            new DoExitParty(new ExitParty()
            {
                t = req.partyTypeToExit,
                c = req.partyIdToExit,
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_KickUserFromParty(KickUserRequest req, string pixid)
        {
            // Both the caller's id and req.memberIdToKick are tagged here, so the member id is
            // taken untagged.
            new DoKickUserFromParty(new KickUserFromParty()
            {
                t = req.partyType,
                c = req.partyId,
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid),
                m = SocialTypes.PrependReturn(SocialType.Selvanex, req.memberIdToKick)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_UpdateUserRole(UpdateUserRoleRequest req, string pixid)
        {
            new DoUpdateUserRole(new UpdateUserRole()
            {
                t = req.partyType,
                c = req.partyId,
                p = SocialTypes.PrependReturn(SocialType.Selvanex, pixid),
                m = SocialTypes.PrependReturn(SocialType.Selvanex, req.memberId),
                r = req.role
            }, QueuePartyResponse);
        }

        internal static void ServerCall_ChangePartyName(ChangePartyNameRequest req, string pixid)
        {
            new DoChangePartyName(new ChangePartyName()
            {
                t = req.partyType,
                c = req.partyId,
                n = req.partyName,
                m = SocialTypes.PrependReturn(SocialType.Selvanex, pixid)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_FindPartyById(FindPartyByIdRequest req, string pixid)
        {
            // Unlike the other calls, the searched party id goes out as given and only the
            // caller's id is tagged.
            new DoFindPartyById(new FindPartyById()
            {
                t = req.partyTypeToFind,
                p = req.partyIdToFind,
                u = SocialTypes.PrependReturn(SocialType.Selvanex, pixid)
            }, QueuePartyResponse);
        }

        internal static void ServerCall_GetListOfParties(int numberOfEntries)
        {
            // No player id is sent; numberOfEntries is passed on unchanged.
            new DoGetListOfPartiesForBrowsing(new GetListOfParties()
            {
                n = numberOfEntries
            }, QueuePartyResponse);
        }

        /// <summary>
        /// These instance methods write static fields, so the stored answer is the same for every
        /// instance.
        /// </summary>
        public void ServerRespondedToGetLeaderboard(Leaderboard.GetLeaderboardRequestResponse resp)
        {
            LastLeaderboard = resp;
        }

        public void ServerRespondedToAddOrUpdateLeaderboard(Leaderboard.AddOrUpdateLeaderboardRequestResponse resp)
        {
            LastLeaderboardUpdate = resp;
        }
    }
}
