/*
 * Draws one dot of the cast-reminder line as a white-pixel dot placed a fixed fraction along the
 * line. The dot starts a colour change between yellow and its grey base when the line's progress
 * value climbs past that fraction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.CastReminder
{
    class DotRenderer : GameObject
    {
        bool IsLessThanPercent;
        float ThisPercent;
        static Vector3 GreyDot = new Vector3(0.3f, 0.3f, 0.3f);

        public DotRenderer(int _Index)
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(GreyDot);
            // Index 0 gives 1/7 (about 0.14) and index 5 gives 6/7 (about 0.86), so six dots are
            // spread evenly without touching either end of the line.
            ThisPercent = (_Index + 1) / 7f;
        }

        public void UpdateDotRenderer(float DeltaTime, float PercentThroughLine)
        {
            // The flag starts false, so a dot only flashes after progress has first fallen below
            // its fraction and then risen past it again.
            if (IsLessThanPercent)
            {
                if (PercentThroughLine > ThisPercent)
                {
                    IsLessThanPercent = false;
                    SetColours(false, 1.2f, new Vector3(1, 1, 0f), GreyDot);
                    SetAlpha(false, 1.7f, 1f, 0.4f);
                }
            }
            else
            {
                if (PercentThroughLine < ThisPercent)
                {
                    IsLessThanPercent = true;
                }
            }
            UpdateColours(DeltaTime);
        }

        public void DrawDotRenderer(Vector2 BaseOfLine, Vector2 HeightOfLine)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, BaseOfLine + (HeightOfLine * ThisPercent));
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(5f);
        }
    }
}
