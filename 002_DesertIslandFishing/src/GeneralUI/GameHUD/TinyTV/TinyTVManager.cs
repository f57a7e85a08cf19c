/*
 * Places the TV icon and its multiplier text at the top centre of the screen and slides them
 * vertically with lerper: offset 0 shows them and -200 moves them up. They show only outside a
 * round and when GameFlags.TVForAdsIsEnabled is set. A tap in the zone around them switches the
 * game state to MultiplierViewSetUp; taps count only when fully shown and no tutorial is running.
 * The layout is recalculated whenever the rotation flips.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.GeneralUI.GameHUD.TinyTV
{
    class TinyTVManager
    {
        TinyTVIcon tinytv;
        TinyTVMultiplier tinytvmultiplier;

        /// <summary>
        /// Vertical offset applied to both the icon and the text; a target of 0 means shown.
        /// </summary>
        LerpHandler_Float lerper;

        Vector2 Postion;
        float CollisionWidth;

        bool IsMouseOver;

        public TinyTVManager(Player player)
        {
            tinytv = new TinyTVIcon(player);
            tinytvmultiplier = new TinyTVMultiplier(player);

            lerper = new LerpHandler_Float();
            if (GameFlags.TVForAdsIsEnabled)
            {
                // With the feature off, the lerp starts and stays at -200.
                lerper.SetLerp(true, -200, 0f, 3, false);
            }
            else
            {
                lerper.SetLerp(true, -200, -200, 3, false);
            }

            SetPositionsOPnRotate();
        }

        public void UpdateTinyTVManager(float DeltaTime, Player player)
        {
            if (GameFlags.IsInGame)
            {
                // During a round the target moves to -200; checking the target first avoids
                // restarting the slide every frame.
                if (lerper.TargetValue == 0)
                {
                    //Off if in a round
                    lerper.SetLerp(false, 0, -200, 3, true);
                }
            }
            else
            {
                // Outside a round it slides back to 0, but only if the feature is enabled.
                if (lerper.TargetValue != 0 && GameFlags.TVForAdsIsEnabled)
                {
                    //What it should be
                    lerper.SetLerp(false, 0, 0f, 3, true);
                }
            }
            lerper.UpdateLerpHandler(DeltaTime);

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOPnRotate();
            }

            tinytvmultiplier.UpdateTinyTVMultiplier(player);
            tinytv.UpdateTinyTVIcon();

            IsMouseOver = false;

            // Input counts only when the icon is fully shown, the target is still 0 and no
            // tutorial is active.
            if (lerper.Value == 0f && lerper.TargetValue == 0f && TutorialManager.activeTutorial == TutorialType.None)
            {
                if (IsMouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
                {
                    Game1.gamestate = GAMESTATE.MultiplierViewSetUp;
                }
                // A release tap counts when its X lies within CollisionWidth of Postion.X and its
                // Y is above Postion.Y + 30; with X at 512 and width 80, that is X from 432 to
                // 592.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 && player.player.touchinput.ReleaseTapArray[0].X > Postion.X - CollisionWidth && player.player.touchinput.ReleaseTapArray[0].X < Postion.X + CollisionWidth 
                    && player.player.touchinput.ReleaseTapArray[0].Y < Postion.Y+30)
                {
                    Game1.gamestate = GAMESTATE.MultiplierViewSetUp;
                }

                IsMouseOver = false;

                // Holding a touch in the same zone marks hover, which enlarges both drawings, and
                // sets TouchedAnIcon.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > Postion.X - CollisionWidth && player.player.touchinput.MultiTouchTouchLocations[0].X < Postion.X + CollisionWidth
                    && player.player.touchinput.MultiTouchTouchLocations[0].Y < Postion.Y + 30)
                {
                    IsMouseOver = true;
                    player.livestats.TouchedAnIcon = true;
                }
            }
            else
            {
                IsMouseOver = false;
            }
        }

        public void DrawTinyTVManager()
        {
            tinytvmultiplier.DrawTinyTVMultiplier(Postion+new Vector2(0,lerper.Value), IsMouseOver);
            tinytv.DrawTinyTVIcon(Postion + new Vector2(0, lerper.Value), IsMouseOver);
        }

        /// <summary>
        /// The hit zone reaches 80 either side of centre; Y is 14 scaled by the portrait width
        /// multiplier.
        /// </summary>
        public void SetPositionsOPnRotate()
        {
            CollisionWidth = 80;

            tinytv.SetPositionsOnRotate();
            Postion = new Vector2(512, 14 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            tinytvmultiplier.SetPositionsOnRotate();
        }
    }
}
