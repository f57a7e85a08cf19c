/*
 * Draws the number shown under a bait or hook icon, which pops larger whenever the count changes
 * and eases back to normal size. When set to infinite, it draws a fixed sprite instead of the
 * number. HookScroller feeds it the count each frame and passes its own position plus slide offset
 * when drawing, so vLocation here is relative to that icon.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook
{
    /// <summary>
    /// Needs to be one for hooks, baits and lures
    /// </summary>
    class InventCounter : GameObject
    {
        int Number;
        bool IsInfite;

        /// <summary>
        /// Extra draw scale: 1.8 right after a change, shrinking by 1.5 per unit of DeltaTime back
        /// to 1, so a pop lasts about 0.53 units (0.8 / 1.5).
        /// </summary>
        float ScaleMultiplier;

        public InventCounter()
        {
            IsInfite = false;

            DrawRect = new Microsoft.Xna.Framework.Rectangle(59, 49, 17, 9);

            ScaleMultiplier = 1;

            SetDrawOriginToCentre();
        }

        public void SetInfitite(bool Infinite)
        {
            IsInfite = Infinite;
        }

        public void UpdateInventCounter(int newCnt, float DeltaTime)
        {
            // Number starts at 0, so the first non-zero count also pops.
            if(Number != newCnt)
            {
                Number = newCnt;
                ScaleMultiplier = 1.8f;
            }

            if(ScaleMultiplier > 1)
            {
                ScaleMultiplier -= DeltaTime*1.5f;
                if(ScaleMultiplier < 1)
                {
                    ScaleMultiplier = 1;
                }
            }
        }

        public void DrawInventCounter(Vector2 Offset)
        {
            if(IsInfite)
            {
                // Infinite mode draws the sprite from DrawRect at twice the text scale.
                base.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset, scale*2*ScaleMultiplier,Rotation,true);
            }
            else
            {
                TextFunctions.DrawJustifiedText("" + Number, scale*ScaleMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch,false,false);

            }
        }

        /// <summary>
        /// Offset below the parent icon: 25 in portrait, or 30 scaled by ScaleFactorForSteam in
        /// landscape, with the scale adjusted to match.
        /// </summary>
        public void SetPositionOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(1);
            if (Orientation.IsLandscape)
            {
                vLocation = new Vector2(0, 30)*FlagSettings.ScaleFactorForSteam;
                scale *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                vLocation = new Vector2(0, 25);
                scale *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
        }
    }
}
