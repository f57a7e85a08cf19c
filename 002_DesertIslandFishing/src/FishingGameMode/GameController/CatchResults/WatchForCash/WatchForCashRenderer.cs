/*
 * Draws a slide-in banner made of a frame sprite, an upper-case localized message formatted with
 * "$500", and a coin, moved vertically by a float lerp running between -1 (hidden) and 0 (in
 * place). LerpOn and LerpOff retarget that lerp only when the requested direction changes, while
 * ForceOff snaps it back to hidden. Update and draw share two per-frame flags, so each runs at
 * most once per frame even if several callers invoke them, and they must alternate: an update arms
 * the next draw, and a draw re-arms the next update. SetPositionsOnRotate places, tints and scales
 * the parts and must run before the banner is shown.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using System;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults.WatchForCash
{
    class WatchForCashRenderer : GameObject
    {
        String Txt;
        Coin coin;
        LerpHandler_Float lerper;
        Vector2 Offset;
        TutorialRenderer renderer;
        Vector2 Location;
        Vector2 CoinExtra;
        Vector2 ExtraX;
        GameObject Frame;
        /// <summary>
        /// Records the last requested direction; it starts true to match the hidden state the
        /// constructor sets up.
        /// </summary>
        Boolean LerpingOff;
        Vector2 vScale;
        public WatchForCashRenderer()
        {
            SetAllColours(0, 0, 0);
            Txt = String.Format(Localization.GetText(2136), "$500").ToUpper();
            coin = new Coin(true);
            lerper = new LerpHandler_Float();
            // Both floats are -1, the value DrawWatchForCashRenderer treats as hidden, so nothing
            // appears until LerpOn is called.
            lerper.SetLerp(true, -1f, -1f, 3f);
            Frame = new GameObject();
            Frame.DrawRect = Game1.WHitePixelRect;
            Frame.SetDrawOriginToCentre();
            LerpingOff = true;
            Frame.DrawRect = new Rectangle(0, 591, 174, 78);
            Frame.SetDrawOriginToCentre();
        }
        /// <summary>
        /// Unlike LerpOff, this runs even when the banner is already going off, and it jumps
        /// straight to hidden instead of animating.
        /// </summary>
        public void ForceOff()
        {
            lerper.SetLerp(true, -1f, -1f, 3f);
            LerpingOff = true;
        }
        public void LerpOff()
        {
            if (!LerpingOff)
            {
                LerpingOff = true;
                lerper.SetLerp(false, 0, -1f, 3f, true);
            }
        }
        /// <summary>
        /// UpdatedThisFrame and DrawnThisFrame form a handshake: each method clears the other's
        /// flag, so repeated calls within one frame do nothing.
        /// </summary>
        Boolean UpdatedThisFrame;
        Boolean DrawnThisFrame;
        public void UpdateWatchForCashRenderer(float DeltaTime, Player player)
        {
            if (!UpdatedThisFrame)
            {
                UpdatedThisFrame = true;
                lerper.UpdateLerpHandler(DeltaTime);
                coin.UpdateCoin(DeltaTime);
                // Example: a lerp value of -1 gives Offset.Y = 512, -0.5 gives 256, and 0 gives no
                // shift, so the banner sits at vLocation only when fully on.
                Offset.Y = lerper.Value * -512;
                DrawnThisFrame = false;
            }
        }
        public void LerpOn()
        {
            if (LerpingOff)
            {
                LerpingOff = false;
                lerper.SetLerp(true, -1, 0f, 3f, true);
            }
           
        }
        public void DrawWatchForCashRenderer()
        {
            if (!DrawnThisFrame)
            {
                DrawnThisFrame = true;
                UpdatedThisFrame = false;
                // Draws nothing while the lerp is exactly at -1, so a hidden banner costs no draw
                // calls.
                if (lerper.Value > -1)
                {
                    Frame.Draw(AssetContainer.pointspritebatchTop, AssetContainer.BaitSheet, vLocation + Offset);
                    TextFunctions.DrawJustifiedText(Txt, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatchTop);
                    coin.DrawCoin(Offset + vLocation + CoinExtra, AssetContainer.pointspritebatchTop);
                }
            }
        }
        public void SetPositionsOnRotate()
        {
            // Replaces the black tint set in the constructor with a gold colour for the message
            // text.
            SetAllColours(1f, 204f / 255f, 0f);
            ExtraX.X = -240;
            vLocation = new Vector2(512, 600);
            CoinExtra = new Vector2(0, 70);
            coin.scale = Rendering.OrientationMath.GetScaleToMatchRotation(2);
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(4);
            vScale = new Vector2(700f, 200f);
            Frame.scale = Rendering.OrientationMath.GetScaleToMatchRotation(3);
            // Set after the centred origin from the constructor, so only the horizontal origin
            // stays centred.
            Frame.DrawOrigin.Y = 20;
        }
    }
}
