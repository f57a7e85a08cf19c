/*
 * Draws one localized skill name with a drop shadow, offset from the bar position passed in. The
 * name is looked up once in the constructor, so it does not follow later language changes.
 * SetPositionsOnRotate sets the scale and the (40, 5) offset; landscape multiplies both by the
 * Steam scale factor.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class BarName: GameObject
    {
        string TextToWrite;


        public BarName(HeroSkillType skillType)
        {
            TextToWrite = HeroStatus.GetHeroSkillTypeToString(skillType);
            
        }
        public void UpdateBarName()
        {

        }
        public void DrawBarName(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(TextToWrite, scale, vLocation + Offset, GetColour(),
                fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3f, false);
            vLocation.X = 40f;
            vLocation.Y = 5;

            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                vLocation *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
