/*
 * Runs the Winner's Island entry widget: a frame, an icon, the enter button, a ticket counter and
 * a caption, all drawn relative to Location. The constructor reads the player's eligibility and
 * ticket count once, greys the button and icon when entry is not allowed, and builds the counter
 * string; none of these are refreshed later. On each update, a press asks the inventory to
 * TryToWin, and only on success does it set the hero, island and rod and start a fade into the
 * character swap state. The owner must set Location and call SetPositionsOnRotate before drawing,
 * because the scales, offsets and frame size are only filled in there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.MoreInfo
{
    internal class CODEntryButton
    {
        /// <summary>
        /// Enter Button
        /// </summary>
        private AmazBuyButton enterbutton;
        /// <summary>
        /// Location of the button
        /// </summary>
        public Vector2 Location;
        /// <summary>
        /// Source rectangle of the icon, 84 by 46 at x 1159, which is drawn from the EnvironmentOne
        /// sheet; it is static and shared by all instances.
        /// </summary>
        static internal Rectangle CODIconRect = new Rectangle(1159, 0, 84, 46);
        /// <summary>
        /// Icon
        /// </summary>
        private GameObject button;
        /// <summary>
        /// Grey frame around text.
        /// </summary>
        private GameObject Frame;
        /// <summary>
        /// Size the frame rectangle is stretched to, 800 by 200 once laid out; it stays zero until
        /// SetPositionsOnRotate runs.
        /// </summary>
        private Vector2 VScaleForFrame;
        /// <summary>
        /// Tells you how many tickets you have
        /// </summary>
        private GameObject Counter;
        /// <summary>
        /// Caption for the Winners Island progress
        /// </summary>
        private GameObject WinndrsText;
        /// <summary>
        /// Built once as the ticket count plus "/50", so 12 tickets gives "12/50"; it is not
        /// rebuilt if the count changes.
        /// </summary>
        private string Text;
        /// <summary>
        /// True if player can go WinnersIsland
        /// </summary>
        private bool CanGo;
        public CODEntryButton(Player player)
        {
            WinndrsText            = new GameObject();
            WinndrsText.SetAllColours(ColourData.DealFrameGold);

            button           = new GameObject();
            button.DrawRect  = CODIconRect;
            button.SetDrawOriginToCentre();

            Frame            = new GameObject();
            Frame.DrawRect   = Game1.WHitePixelRect;
            Frame.SetAllColours(0f, 0f, 0f);
            Frame.SetDrawOriginToCentre();

            enterbutton = new AmazBuyButton(true);
            // Read once here, so the grey look set below lasts for the life of this object.
            CanGo = player.inventory.CanGoToWinnersIsland();
            if (!CanGo)
            {
                enterbutton.SetGreyFrame_CouldBeBetter();
                button.SetAllColours(0.4f, 0.4f, 0.4f);
            }
            Text = player.inventory.GetWinnersIslandTickets(true).ToString() + "/50"; // no need to be localized
            Counter = new GameObject();
        }
        public void UpdateCODEntryButton(Player player, float DeltaTime)
        {
            // The press is not gated by CanGo; TryToWin on the inventory decides whether entry
            // happens.
            if (enterbutton.UpdateAmazBuyButton(player, Location, DeltaTime, true) == true)
            {
                if (player.inventory.TryToWin() == true)
                {
                    // The hero, island and rod are all set before the fade begins and the next
                    // game state is requested.
                    player.herocontainer.SetSelectedFriendHero(Hero_Or_FriendName.WinnerGuy);
                    // this is like we are entering a challenge... 
                    GameFlags.SetIslandName(WorldRenderer.Island.IslandName.WinnersIsland);
                    player.herocontainer.SetWinnRod(player);
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                    // The livestats flags are set last: the ticket was just used, and this is not
                    // a retry.
                    player.livestats.JustUsedTicketResetUI = true;
                    player.livestats.IsRetrying = false;
                }
            }
        }
        public void DrawCODEntryButton()
        {
            // Draw order sets the layering: the frame at the back, then the enter button and icon,
            // then both texts on top.
            Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location, VScaleForFrame);
            enterbutton.DrawAmazBuyButton(Location);
            button.Draw(AssetContainer.pointspritebatch, AssetContainer.EnvironmentOne, Location);
            // The counter and caption positions are offsets added to Location.
            TextFunctions.DrawTextWithDropShadow(Text, Counter.scale, Counter.vLocation + Location, Counter.GetColour(), Counter.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            TextFunctions.DrawJustifiedText("Winner's Island progress", WinndrsText.scale, WinndrsText.vLocation + Location, WinndrsText.GetColour(), WinndrsText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
        public void SetPositionsOnRotate()
        {
            // location is on a pivot, defined by where we put its offset in the draw
            button.scale = OrientationMath.GetScaleToMatchRotation(3f, false);
            // All offsets are measured from Location: the enter button sits 80 below it, the
            // counter 300 right and 50 up, and the caption 80 up.
            enterbutton.SetPositionsOnRotate(new Vector2(0f, 80f), false);
            Counter.scale = OrientationMath.GetScaleToMatchRotation(4f, false);
            Counter.vLocation = new Vector2(300f, -50f);
            VScaleForFrame = new Vector2(800f, 200f);
            WinndrsText.scale = OrientationMath.GetScaleToMatchRotation(4f, false);
            WinndrsText.vLocation = new Vector2(0f, -80f);
        }
    }
}
