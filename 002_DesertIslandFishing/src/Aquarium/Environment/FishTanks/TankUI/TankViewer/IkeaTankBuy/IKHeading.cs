/*
 * Heading graphic that fades in when created and fades out on Exit. UpdateIKHeading returns true
 * once the exit fade has brought alpha down to exactly 0.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
    class IKHeading: GameObject
    {
        bool Exiting;
        public IKHeading()
        {
            DrawRect = new Rectangle(0, 229, 215, 39);
            vLocation = new Vector2(100f, 100f);
            SetAlpha(false, 0.2f, 0, 1);
            SetAllColours(TankSummary.TextCly);
            // Anchored at its left centre, so vLocation marks the heading's left edge.
            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
        }

        public bool UpdateIKHeading(float DeltaTime)
        {
             UpdateColours(DeltaTime);

            return (Exiting && fAlpha == 0);
      }

        public void Exit()
        {
            Exiting = true;
            SetAlpha(true, 0.2f, 1, 0);
        }

        public void DrawIKHeading()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1, false);

            // Landscape keeps whatever location the heading already has; portrait moves it using
            // the width multiplier.
            if (!Orientation.IsLandscape)
            {
                vLocation = new Vector2(70f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 40f);
            }
        }
    }
}
