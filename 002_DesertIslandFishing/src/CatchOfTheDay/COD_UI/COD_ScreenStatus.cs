using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.CatchOfTheDay.Rendering;
using TaldeVan;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
    /// <summary>
    /// Because there are no shortcuts to going to different pages, there is enter screen, and enter screen is like all the rest
    /// </summary>
    internal enum COD_ScreenStatus
    {
        /// <summary>
        /// Every page, including the entry one, is reached through this status, since there is no
        /// direct jump between pages.
        /// </summary>
        EnterScreen,
        NoEventTodayScreen,
        TodaysEvents,
        PreviousDay,
        MoreInfo,
        SignInToSelvanex,
    }
}
