/*
 * Draws a circular fill gauge by stacking sprite pieces over a black disc. SetFullness chooses
 * pieces by range: the whole-circle piece for a full bar, fixed half and quarter pieces for
 * completed quarters, and DetailedRotation set to the exact fraction for the remainder. Below 50%
 * a black half-disc mask is drawn last. SetPositionsOnROtate rescales the disc, the mask and every
 * piece together.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchTimer
{
    class CircleBar:GameObject
    {
        CirclePieceFiftyPercent circlepiece_fiftyPercent;
        CirclePieceOneHunderedPercent circlepieceonehundredpercent;
        CirclePieceTwentyFivePercent circlebartwentyfivepercent;
        CirclePieceTwentyFivePercent DetailedRotation;
        GameObject OtherHalf;
        float PercentFull;
        float BaseScale;
        /// <summary>
        /// CentreColour becomes the colour of the fill pieces; the disc and the mask are tinted
        /// black.
        /// </summary>
        public CircleBar(float _Scale,Vector3 CentreColour)
        {
            BaseScale = _Scale;
            DrawRect = new Rectangle(0, 80, 66,66);
            SetDrawOriginToCentre();
            SetAllColours(0, 0, 0);
            scale = _Scale;
            Vector3 FillColour= CentreColour;
            circlepieceonehundredpercent = new CirclePieceOneHunderedPercent(FillColour,scale);
            circlepiece_fiftyPercent = new CirclePieceFiftyPercent(FillColour, scale);
            DetailedRotation = new CirclePieceTwentyFivePercent(FillColour, scale);
            circlebartwentyfivepercent = new CirclePieceTwentyFivePercent(FillColour, scale);
            OtherHalf = new GameObject();
            OtherHalf.DrawRect = new Rectangle(33, 80, 33, 66);
            OtherHalf.SetAllColours(0, 0, 0);
            OtherHalf.scale = scale;
            OtherHalf.SetDrawOriginToCentre();
            // Origin X of 0 puts the mask's left edge at the centre, so it covers the right half
            // of the disc.
            OtherHalf.DrawOrigin.X = 0;

        }
        public void SetFullness(float _PercentFull)
        {

            // Worked cases: 0.8 shows the half piece, a quarter piece fixed at 0.75 and
            // DetailedRotation at 0.8. 0.6 shows the half piece and DetailedRotation at 0.6. 0.4
            // shows a quarter piece at 0.25 and DetailedRotation at 0.4. 0.1 shows only
            // DetailedRotation.
            PercentFull = _PercentFull;
            if (PercentFull >= 1)
            {
                circlepiece_fiftyPercent.bActive = false;
                circlepieceonehundredpercent.bActive = true;
                circlebartwentyfivepercent.bActive = false;
                DetailedRotation.bActive = false;
            }else if (PercentFull >= 0.5f)
            {
                circlepieceonehundredpercent.bActive = false;
                circlepiece_fiftyPercent.bActive = true;
                // Strictly above: exactly 0.75 leaves the fixed quarter off and relies on
                // DetailedRotation alone.
                if (PercentFull > 0.75f)
                {
                    circlebartwentyfivepercent.bActive = true;
                    circlebartwentyfivepercent.SetToPercentFull(0.75f);
                }
                else
                {
                    circlebartwentyfivepercent.bActive = false;
                }
                DetailedRotation.bActive = true;
                DetailedRotation.SetToPercentFull(PercentFull);
            }
            else if(PercentFull>0.25f)
            {
                circlepieceonehundredpercent.bActive = false;
                circlepiece_fiftyPercent.bActive = false;
                circlebartwentyfivepercent.bActive = true;
                circlebartwentyfivepercent.SetToPercentFull(0.25f);
                DetailedRotation.bActive = true;
                DetailedRotation.SetToPercentFull(PercentFull);
            }
            else//less than 25
            {
                circlepieceonehundredpercent.bActive = false;
                circlepiece_fiftyPercent.bActive = false;
                circlebartwentyfivepercent.bActive = false;
                DetailedRotation.bActive = true;
                DetailedRotation.SetToPercentFull(PercentFull);
            }
        }
        public void UpdateCircleBar()
        {

        }
        public void DrawCircleBar(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            circlepieceonehundredpercent.DrawCirclePieceOneHunderedPercent(Offset);
            circlebartwentyfivepercent.DrawCirclePieceTwentyFivePercent(Offset);
            circlepiece_fiftyPercent.DrawCirclePieceFiftyPercent(Offset);
            DetailedRotation.DrawCirclePieceTwentyFivePercent(Offset);
            // Drawn after all the pieces, so while the gauge is under half full it covers the
            // right half of the disc and whatever pieces fall there.
            if (PercentFull < 0.5f)
            {
                OtherHalf.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }

        }
        public void SetPositionsOnROtate()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale);
            circlepieceonehundredpercent.SetPositionsOnROtate(scale);
            circlepiece_fiftyPercent.SetPositionsOnROtate(scale);
            DetailedRotation.SetPositionsOnROtate(scale);
            circlebartwentyfivepercent.SetPositionsOnROtate(scale);
            OtherHalf.scale = scale;
        }

    }
}
