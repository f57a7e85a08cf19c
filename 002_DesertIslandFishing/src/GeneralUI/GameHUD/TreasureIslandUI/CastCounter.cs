/*
 * Shows the remaining treasure island casts as a sprite with "x" and a number, which pops in size
 * through PopLerper each time the number changes. The number is player.stats.TI_Tns divided by 4,
 * read every update, and turns red when it reaches 0. SetPositionsOnRotate must run before
 * drawing, because it sets BaseScale; without it the sprite draws at scale 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD.TreasureIslandUI
{
    class CastCounter : GameObject
    {
        LerpHandler_Float lerper;

        /// <summary>
        /// Casts shown; integer division means a TI_Tns of 10 gives 2, and anything from 0 to 3
        /// gives 0.
        /// </summary>
        int CNt;

        float BaseScale;
        PopLerper PopLerper;
        GameObject textobj;

        public CastCounter(Player player)
        {
            lerper = new LerpHandler_Float();

            PopLerper = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0);

            DrawRect = new Microsoft.Xna.Framework.Rectangle(308, 236, 81, 55);

            SetDrawOriginToCentre();

            // The lerp value times 700 is a horizontal draw offset for both the sprite and the
            // text.
            lerper.SetLerp(true, 1, 0, 3, false);

            textobj = new GameObject();
        }

        public void UpdateCastCounter(Player player, float DeltaTime)
        {
            PopLerper.OnUpdate(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
            if(CNt != (player.stats.TI_Tns.GetUnvallidatedValue() / 4))
            {
                CNt = (player.stats.TI_Tns.GetUnvallidatedValue() / 4);

                if (CNt == 0)
                {
                    textobj.SetAllColours(1, 0.2f, 0.2f);
                }

                // Replacing the PopLerper starts a new pop, which scales both the sprite and the
                // text.
                PopLerper = new PopLerper(0.8f, 1.3f, 0.9f, 0.4f, 0.2f, 0);
            }
        }

        public void DrawCastCounter()
        {
            Vector2 Offset = new Vector2(lerper.Value*700, 0);

            // The sprite scale is recomputed from the pop value on every draw, so the unpopped
            // size is kept separately in BaseScale.
            scale = PopLerper.CurrentValue * BaseScale;

            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);

            TextFunctions.DrawTextWithDropShadow("x" + CNt, textobj.scale * PopLerper.CurrentValue, vLocation + Offset+textobj.vLocation, textobj.GetColour(), textobj.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);
        }

        public void SetPositionsOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2.0f);
            BaseScale = scale;

            vLocation = new Vector2(90, 150);
            if (!Orientation.IsLandscape)
            {
                // Portrait X is 100 × (1 + 2(m − 1)) − 100 + 100 × r, where m and r are the two
                // portrait multipliers; m = 1.2 and r = 0.8 give 140 − 100 + 80 = 120.
                vLocation = new Vector2(100 * (1 + (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant - 1f) * 2), 150);
                float Inset = 100;
                vLocation.X -= Inset;
                vLocation.X += (Inset * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
            }


            textobj.scale = Rendering.OrientationMath.GetScaleToMatchRotation(6.0f);
        }
    }
}
