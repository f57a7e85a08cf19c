using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.CatchOfTheDay.Rendering
{
    /// <summary>
    /// Which clan are we going to view
    /// </summary>
    internal enum COD_ViewType
    {
        MainPage, // this is usually when there is not an action
        ViewCurrentLeaderBoard,
        ViewYesterdaysLeaderboard,
        About,
        Summary,
        /// <summary>
        /// The server must build the previous day's leaderboard before it can be shown, so this
        /// waits for it.
        /// </summary>
        None, // this is a state where we are about to go to the previous days leaderboard, so we need the server to make it
    }
}
