/*
 * Sends server requests for Catch of the Day scores through the player's social manager. Every
 * request is guarded by a check that the player joined the event in question. The clan requests
 * also require a Facebook social pair lookup to report results. For yesterday, the event object is
 * created if missing and re-checked before its UID is used. Results are not returned here; only
 * the requests are issued.
 */
using DesertIslandFishing.Events;

namespace DesertIslandFishing.CatchOfTheDay.Rendering
{
    class CODLeaderboardStatus
    {
        public CODLeaderboardStatus()
        {

        }
        /// <summary>
        /// Sends the request only when the player joined the current event. The hadanyresults
        /// output is discarded.
        /// </summary>
        public void GetMyScoreToday(Player player)
        {
            if(player.eventshistory.HasJoinedThisEvent(player.livestats.currentEvent_ConstructedFromSocialManager.UID))
            {
                bool hadanyresults = false;
                player.socialmanager.GetMyScoreFromServer(player.livestats.currentEvent_ConstructedFromSocialManager.UID, out hadanyresults, 0);
            }
        }

        /// <summary>
        /// Requests both the per-member scores and the clan totals for the current event. These
        /// calls happen only when the Facebook pair lookup reports results.
        /// </summary>
        public void GetTodaysScoresFromMyClan(Player player)
        {
            if(player.eventshistory.HasJoinedThisEvent(player.livestats.currentEvent_ConstructedFromSocialManager.UID))
            {
                bool hadanyresults = false;
                player.socialmanager.GetUser().socialpaircontainer.GetThisSocialPair(Spring.Comms.SocialType.Facebook, out hadanyresults);
                if(hadanyresults)
                {
                    player.socialmanager.GetClanMembersIndivdualScoresFromServer(player.livestats.currentEvent_ConstructedFromSocialManager.UID,Spring.Comms.PartyType.DIF_Clan);
                    player.socialmanager.GetClanScoresFromServer(player.livestats.currentEvent_ConstructedFromSocialManager.UID, Spring.Comms.PartyType.DIF_Clan);
                }
            }
        }

        public void GetYesterdaysScoresFromMyClan(Player player)
        {
            if (player.livestats.YesterdaysEvent_ConstructedFromSocialManager == null)
            {
                // Creates the object lazily, so after this call
                // YesterdaysEvent_ConstructedFromSocialManager is not null for later readers such
                // as COD_PreviousDayManager's constructor.
                player.livestats.YesterdaysEvent_ConstructedFromSocialManager = new CurrentEvent();
            }
            // Run on every call so HasEvent and UID come from a fresh check before they are read
            // below.
            player.livestats.YesterdaysEvent_ConstructedFromSocialManager.CheckForYesterdaysEvent(player);

            if (player.livestats.YesterdaysEvent_ConstructedFromSocialManager.HasEvent)
            {
                if (player.eventshistory.HasJoinedThisEvent(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID))
                {
                    bool hadanyresults = false;
                    // The same user data object is passed to the clan score request below.
                    BrasaVel.UserData data = player.socialmanager.GetUser();
                    data.socialpaircontainer.GetThisSocialPair(Spring.Comms.SocialType.Facebook, out hadanyresults);
                    if (hadanyresults)
                    {
                        player.socialmanager.GetClanMembersIndivdualScoresFromServer(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID, Spring.Comms.PartyType.DIF_Clan);
                        player.socialmanager.GetMyClanScoreFromServer(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID, data, Spring.Comms.PartyType.DIF_Clan, 0);
                        player.socialmanager.GetClanScoreByRank(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID, 1, 0);
                    }
                }
            }
        }
    }
}
