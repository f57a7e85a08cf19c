/*
 * Draws a survey backdrop that pops in: a sprite-sheet region centred on the screen, scaled by a
 * PopLerper. UpdateSurveyBG advances the pop, DrawSurveyBG multiplies its current value into the
 * sprite scale, and SetPositionsonRotate sets the base scale and origin.
 */
using DesertIslandFishing.GeneralUI;
using Microsoft.Xna.Framework;
using SEngine.Lerp;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Survey
{
    class SurveyBG : GameObject
    {
      Vector2 vsCale;
        
        
        PopLerper poplerper;

        GameObject TindBG;

        public SurveyBG()
        {
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            TindBG = new GameObject();
            // Source region on the bait sheet, 152 by 180 pixels.
            TindBG.DrawRect = new Rectangle(736,407,152,180);
            
            poplerper = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0);
        }

        public void UpdateSurveyBG(float DeltaTime)
        {
            poplerper.OnUpdate(DeltaTime);
        }

       public  void DrawSurveyBG()
        {
            // The pop value multiplies the base scale each frame, so the region grows and shrinks
            // around its centre.
            TindBG.Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, vLocation, (TindBG.scale * poplerper.CurrentValue), TindBG.fAlpha);

        }

       public  void SetPositionsonRotate()
        {
            TindBG.SetDrawOriginToCentre();
            vsCale = new Vector2(900,600);

            TindBG.scale = OrientationMath.GetScaleToMatchRotation(5);

            // Portrait reduction multiplier applied on top of the rotation scale.
            TindBG.scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            TindBG.SetDrawOriginToCentre();
            // The shift comes after centring, because centring again would undo it.
            TindBG.DrawOrigin.X -= 2;
        }

    }
}
