/*
 * Draws a level value with a drop shadow as CurrentLevel plus ExtraValue, tinted green while
 * ExtraValue is positive and black otherwise. SetPositionsOnRotate derives scale and position,
 * including a digit-count offset taken from that sum. It must be called again after the values
 * change for the offset to follow.
 */
namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class LevelNumber : SEngine.GameObject
    {
        int CurrentLevel;
        int ExtraValue;

        public LevelNumber()
        {
            SetAllColours(0f, 0f, 0f);
        }
        public void SetValue(int _CurrentLevel)
        {
            CurrentLevel = _CurrentLevel;
        }
        public void SetExtraOrMax(int _ExtraValue)
        {
            // The colour is reset only when the extra value actually changes, so repeated calls
            // with the same number do nothing.
            if (ExtraValue != _ExtraValue)
            {
                ExtraValue = _ExtraValue;
                if (ExtraValue > 0)
                {
                    SetAllColours(0.1f, 0.5f, 0.1f);
                }
                else
                {
                    SetAllColours(0f, 0f, 0f);
                }
            }
        }
        public void UpdateLevelNumber()
        {

        }
        public void DrawLevelNumber(Microsoft.Xna.Framework.Vector2 Offset)
        {
            SEngine.TextFunctions.DrawTextWithDropShadow("" + (CurrentLevel + ExtraValue), scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
        public void SetPositionsOnRotate()
        {
            //setting up maximum position of fonts
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(6f, false);

            vLocation = new Microsoft.Xna.Framework.Vector2(230f, 3f);
            if (!SEngine.Orientation.IsLandscape)
            {
                vLocation.X = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(vLocation.X, false);
            }
            else
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                vLocation *= FlagSettings.ScaleFactorForSteam;
            }
            
            float Offset = 20f;
            // Two-digit sums get a smaller right shift. For example, level 8 with 3 extra gives
            // 11, so the offset is 10 instead of 20 before orientation scaling.
            if (CurrentLevel + ExtraValue >= 10)
            {
                Offset = 10f;
            }

            if (!SEngine.Orientation.IsLandscape)
            {
            Offset = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(Offset, false);
            }
            else
            {
                Offset *= FlagSettings.ScaleFactorForSteam;
            }
                vLocation.X += Offset;
            
        }

    }
}
