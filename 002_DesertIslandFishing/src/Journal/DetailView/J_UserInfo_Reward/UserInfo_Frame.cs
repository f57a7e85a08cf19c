/*
 * Draws a fixed 265-wide white panel inside a grey border 2 units wide, with the height fixed at
 * construction from the caller's running height. The box objects are static and built on first
 * construction, so all instances share them, while each keeps its own sizes. DrawUserInfo_Frame
 * only adds the stored offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward
{
    class UserInfo_Frame
    {
        private static GameObject WhiteBox;
        private static GameObject GreyBox;

        Vector2 WhiteBoxScale = new Vector2();
        Vector2 GrayBoxScale = new Vector2();

        Vector2 ExtraOffset = new Vector2();
       

        public UserInfo_Frame(float RunningHeight)
        {
            if (WhiteBox == null)
            {
                WhiteBox = new GameObject();
                WhiteBox.DrawRect = Game1.WHitePixelRect;
                WhiteBox.SetDrawOriginToCentre();
                WhiteBox.DrawOrigin.Y = 0;
                WhiteBox.SetAllColours(Vector3.One);

                GreyBox = new GameObject();
                GreyBox.DrawRect = Game1.WHitePixelRect;
                GreyBox.SetDrawOriginToCentre();
                GreyBox.DrawOrigin.Y = 0;
                GreyBox.SetAllColours(ColourData.TradeScreenGray);
                // Raises the grey box by half its extra 4 height, so the border shows equally
                // above and below.
                GreyBox.vLocation.Y -= 2;
            }
            float ExtraXWidthForSteam =265;

            WhiteBoxScale = new Vector2(ExtraXWidthForSteam, RunningHeight);

            GrayBoxScale = WhiteBoxScale;
            GrayBoxScale += new Vector2(4, 4);

            // The boxes are centred in X on the draw point. Shifting by half the grey width, 269 /
            // 2 = 134.5, puts the grey box's left edge at the offset.
            ExtraOffset = new Vector2(GrayBoxScale.X*0.5f, 0);
        }

        public void DrawUserInfo_Frame(Vector2 Offset)
        {
            Offset += ExtraOffset;

            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, GrayBoxScale);
            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);
        }
    }
}
