/*
 * Fills the award screen with a 1-pixel-wide, 1024-tall strip from the device texture, stretched
 * to the reference screen size. Hero reveals tint it with the colour values 0.2, 0.2, 1.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.Heroes;
using SEngine.Localization;


namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class BackgroundForAward : GameObject
    {
        Vector2 vScale;
        public BackgroundForAward(ObjectType_Reveal revealtype)
        {
            DrawRect = new Rectangle(845, 0, 1, 1024);
            vScale = Sengine.ReferenceScreenRes;
            // X scale equals the screen width because the source is 1 pixel wide; Y scale maps the
            // 1024-pixel strip onto the screen height.
            vScale.Y /= 1024f;

            if (revealtype == ObjectType_Reveal.Hero)
            {
                SetAllColours(0.2f, 0.2f, 1f);
            }
        }
        public void UpdateBackgroundForAward()
        {

        }
        public void DrawBackgroundForAward()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Vector2.Zero, vScale);
        }
        public void SetPositionsOnRotate()
        {
        }
    }
}
