/*
 * Positions and drives a pair of edge bars on the left and right ends of a casting bar. Update,
 * draw and close calls are each forwarded to both bars. SetPositionsOnROtate must run before
 * drawing: it sets the left and right offsets, and until then both bars are drawn at the bar's
 * centre position.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Rendering;

using DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class CastingBarSides
    {
        EdgeBar edgebarLeft;
        EdgeBar EdgeBarRight;

        Vector2 LPos;
        Vector2 Rpos;

        float WidthOfBar;
        public CastingBarSides(float _WidthOfBar)
        {
            WidthOfBar = _WidthOfBar;

            
            // The two bars are built with the same first two flags and differ only in the third
            // constructor argument.
            edgebarLeft = new EdgeBar(true,true,true);
            EdgeBarRight = new EdgeBar( true, true, false);

        }

        public void DrawCastingBarSides(Vector2 Position)
        {

            edgebarLeft.DrawEdgeBar(Position + LPos);
            EdgeBarRight.DrawEdgeBar(Position + Rpos);
        }

        public void UpdateCastingBarSides(float DeltaTime)
        {
            edgebarLeft.UpdateEdgeBar(DeltaTime);
            EdgeBarRight.UpdateEdgeBar(DeltaTime);
        }

        public void Close()
        {
            edgebarLeft.CloseBar();
            EdgeBarRight.CloseBar();
        }

        public void SetPositionsOnROtate(float BarHeight)
        {

            // The bar width is adjusted for the current orientation before it is halved, so the
            // side offsets follow rotation.
            float WScaleMatched = OrientationMath.GetScaleToMatchRotation(WidthOfBar, false);

            LPos = new Vector2(WScaleMatched * -0.5f, 0f);
            // Right offset mirrors the left: an adjusted width of 200 gives LPos (-100, 0) and
            // Rpos (100, 0).
            Rpos = -LPos;


            edgebarLeft.SetPositionsOnRotate( BarHeight);
            EdgeBarRight.SetPositionsOnRotate(BarHeight);

        }
    }
}
