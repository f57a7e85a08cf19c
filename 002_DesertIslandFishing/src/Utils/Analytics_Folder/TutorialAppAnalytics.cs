/*
 * Sends each tutorial's analytics event at most once per player. The event name comes from a list
 * built on first use, indexed by the TutorialType's integer value, and the EventsSent flag at that
 * same index is then set. Because the flags live in the passed progress data, whether an event
 * still goes out depends on the state saved with that data, not on this class. Events go out with
 * no properties attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class TutorialAppAnalytics
    {
        /// <summary>
        /// Kept in a static field for the whole run; entry order must match TutorialType's values.
        /// </summary>
        static List<string> TutorialStringEventList;

        public static void TutorialAnalytics(TutorialType CheckTutorial, AnalyticsProgressData analyticsStats )
        {
            

            // Filled only when null, so the 27 names are added once.
            if (TutorialStringEventList == null)
            {
                TutorialStringEventList = new List<string>();

                TutorialStringEventList.Add("Tutorial CastForTheFirstTime"); //0
                TutorialStringEventList.Add("Tutorial TapHookAtRightMoment"); //1
                TutorialStringEventList.Add("Tutorial HasCaughtJournal"); //2
                TutorialStringEventList.Add("Tutorial CatchingPalmPilot"); //3
                TutorialStringEventList.Add("Tutorial HasCaughtPalmPilot"); //4
                TutorialStringEventList.Add("Tutorial ReelIn_GetLineIntoFishBar"); //!!! //5
                TutorialStringEventList.Add("Tutorial ForceFirstFish"); //6
                TutorialStringEventList.Add("Tutorial HasBeenGivenHardFishToCatch"); //7
                TutorialStringEventList.Add("Tutorial HasShownTensionTutorial"); //8
                TutorialStringEventList.Add("Tutorial HasCaughtFishMap"); //9
                TutorialStringEventList.Add("Tutorial ShowFishMap"); //10
                TutorialStringEventList.Add("Tutorial TeachShallowCast"); //11
                TutorialStringEventList.Add("Tutorial TriedToCatchAnchovy"); //12
                TutorialStringEventList.Add("Tutorial LevelUpSetComplete"); //13
                TutorialStringEventList.Add("Tutorial PixonaRevealed"); //14
                TutorialStringEventList.Add("Tutorial HasCaughtTackleBox"); //15
                TutorialStringEventList.Add("Tutorial OpenShop"); //16
                TutorialStringEventList.Add("Tutorial RevealedBasicBait"); //17
                TutorialStringEventList.Add("Tutorial TinderCardIntro"); //18
                TutorialStringEventList.Add("Tutorial GotFirstJunkMail"); //19
                TutorialStringEventList.Add("Tutorial WatchedVideoAdvert"); //20
                TutorialStringEventList.Add("Tutorial HasCaughtFirstPearl"); //21
                TutorialStringEventList.Add("Tutorial UnlockHooks"); //22
                TutorialStringEventList.Add("Tutorial AllTutorialsComplete"); //23
                TutorialStringEventList.Add("Tutorial HasUnlockedExpertBait"); //24
                TutorialStringEventList.Add("Tutorial HasRevealedAquarium"); //25
                TutorialStringEventList.Add("Tutorial ShopIconTutorial"); //26
            }

            // The size check comes first, and && skips the flag lookup for values of 27 or more.
            // Example: value 16 sends "Tutorial OpenShop" and sets flag 16, so a later call with
            // 16 does nothing.
            if ((int)CheckTutorial < TutorialStringEventList.Count() && !analyticsStats.EventsSent[(int)CheckTutorial])
            {
                // The TutorialType value is also used directly as the EventsSent index, sharing
                // that array with ANALYTICS_ENUM_LIST.
                HockeyAppWrapper.HockeyManager.HockeyTrackEvent(TutorialStringEventList[(int)CheckTutorial] );
                analyticsStats.EventsSent[(int)CheckTutorial] = true;
            }

            
        }
    }
}
