/*
 * Draws a square white box inside a grey one that is 4 larger, sized from ProfileImageWidth. The
 * box objects and both scales are static, so every construction resets the sizes for all
 * instances. The picture, name and profile manager layouts read the same width field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Text;

using DesertIslandFishing.Tutorials;
using SEngine.Objects;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.UserProfile
{
    class ProfilePictureFrame
    {
        private static GameObject WhiteBox;
        private static GameObject GreyBox;

        static Vector2 WhiteBoxScale = new Vector2();
        static Vector2 GrayBoxScale = new Vector2();

        public ProfilePictureFrame()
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
                // With the top-anchored origin, this 2-unit raise centres the 64-high grey box
                // around the 60-high white one.
                GreyBox.vLocation.Y -= 2;
            }
            float ExtraXWidthForSteam = ProfileImageWidth;
            

            WhiteBoxScale = new Vector2(ExtraXWidthForSteam, ProfileImageWidth);

            GrayBoxScale = WhiteBoxScale;
            // 60 by 60 white inside 64 by 64 grey.
            GrayBoxScale += new Vector2(4, 4);
        }
        
        public void DrawDescriptionFrame(Vector2 Offset)
        {
            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, GrayBoxScale);
            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);
        }
        
        /// <summary>
        /// Read by the constructors here and in the picture, name and profile manager, so a change
        /// affects only objects built afterwards.
        /// </summary>
        internal static float ProfileImageWidth = 60f;
    }
}
