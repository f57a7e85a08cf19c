/*
 * Names analytics milestones whose integer values are used as indices into the player's EventsSent
 * flags by the analytics checkers. Count comes after the last entry and equals the number of
 * entries.
 */
using System;

namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class AnalyticsEnumList
    {
        /// <summary>
        /// Entry order fixes each index: tutorials are 0 to 24, HasCaught50Fish is 25,
        /// HasCaught1000Fish 30, UnlockedSecondIsland 31, UnlockedSixthIsland 35 and Count 36.
        /// Inserting or reordering entries shifts every later value, changing which stored flag
        /// each name refers to.
        /// </summary>
        public enum ANALYTICS_ENUM_LIST
        {
            //Tutorial
            TutorialCastForTheFirstTime, //0
            TutorialTapHookAtRightMoment, //1
            TutorialHasCaughtJournal, //2
            TutorialCatchingPalmPilot, //3
            TutorialHasCaughtPalmPilot, //4
            TutorialReelIn_GetLineIntoFishBar, //5
            TutorialForceFirstFish, //6
            TutorialHasBeenGivenHardFishToCatch, //7 Hard fish caught here.
            TutorialHasShownTensionTutorial, //8
            TutorialHasCaughtFishMap, //9
            TutorialShowFishMap, //10
            TutorialTeachShallowCast, //11
            TutorialTriedToCatchAnchovy, //12
            TutorialLevelUpSetComplete, //13
            TutorialPixonaRevealed, //14
            TutorialHasCaughtTackleBox, //15
            TutorialOpenShop, //16
            TutorialRevealedBasicBait, //17
            TutorialTinderCardIntro, //18
            TutorialGotFirstJunkMail, //19
            TutorialWatchedVideoAdvert, //20
            TutorialHasCaughtFirstPearl, //21
            TutorialUnlockHooks, //22
            TutorialAllTutorialsComplete, //23
            TutorialHasUnlockedExpertBait, //24

            //Progress
            HasCaught50Fish,
            HasCaught100Fish,
            HasCaught200Fish,
            HasCaught300Fish,
            HasCaught500Fish,
            HasCaught1000Fish,

            /// <summary>
            /// Island entries 31 to 35 are set by IslandCheckerAnalytics.
            /// </summary>
            UnlockedSecondIsland,
            UnlockedThirdIsland,
            UnlockedFourthIsland,  
            UnlockedFifthIsland,
            UnlockedSixthIsland,

            //Should be no more enums after this, this is for the index.
            Count
        }

    }
}
