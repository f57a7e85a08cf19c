/*
 * Shows the island-name splash: an opaque off-white fade covers the screen while IslandTeletype
 * types the name. A tap on unfinished text completes the typing. A tap on already complete text
 * sets AutoEndTimer just under one second. Once the text is complete, AutoEndTimer counts up to
 * one second. Then both the fade and the text start a two-second fade-out and HasStartedExit
 * becomes true, for the caller to read.
 */
using SEngine.Rendering;
using SEngine.Lerp;



using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;


using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.StartScreen.LocationSPlash
{
    class LocationSplashManager
    {

        ScreenFade screenfade;
        IslandTeletype islandteletype;
        public bool HasStartedExit;
        float AutoEndTimer;
        public LocationSplashManager()
        {
            screenfade = new ScreenFade(Game1.WHitePixelRect);
            screenfade.SetAllColours(0.95f, 0.95f, 0.9f);
            screenfade.SetAlpha(1);

            islandteletype = new IslandTeletype();
            
            HasStartedExit = false;
        }
        public void UpdateLocationSplashManager(float DeltaTime, Player player)
        {
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                // After the exit has started, taps are ignored so AutoEndTimer is not reset and
                // the fade-out is not triggered again.
                if (HasStartedExit == false && islandteletype.TryToComplete() == true)
                {
                    AutoEndTimer = 0.99f; //not exactly, so it healds back for one frame, so it should be 1.
                }
            }

            islandteletype.UpdateIslandTeletype(DeltaTime);
            // The timer only runs while below 1, so the fade-out is started exactly once.
            if (islandteletype.Complete == true && AutoEndTimer < 1)
            {
                AutoEndTimer += DeltaTime;
                if (AutoEndTimer >= 1)
                {
                    screenfade.SetAlpha(true, 2, 1, 0);
                    islandteletype.SetAlpha(true, 2, 1, 0);
                    HasStartedExit = true;
                }
            }
            // Only the fade's colours are updated here; the teletype updates its own inside
            // UpdateIslandTeletype.
            screenfade.UpdateColours(DeltaTime);
        }
        public void DrawLocationSplashManager()
        {
            screenfade.DrawFade(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet);
            islandteletype.DrawIslandTeletype();
        }
        public void SetPositionsOnRotate(float YBase)
        {

            islandteletype.SetPositionsOnRotate(YBase);
        }
    }
}
