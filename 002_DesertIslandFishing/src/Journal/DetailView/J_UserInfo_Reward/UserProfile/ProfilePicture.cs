/*
 * Draws a profile sprite over a square picture frame. The frame is drawn centred on the picture's
 * location, and the sprite is drawn half the frame's size lower, so it sits in the frame's middle.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.UserProfile
{
    class ProfilePicture : GameObject
    {
        ProfilePictureFrame profileframe;

        Vector2 ExtraBit = new Vector2();

        
        public ProfilePicture()
        {
            // With a 60 frame the location is 30 + 15 = 45, so the frame spans 15 to 75 from the
            // offset.
            vLocation.X += ProfilePictureFrame.ProfileImageWidth * 0.5f;
            vLocation.X += 15f;
            profileframe = new ProfilePictureFrame();
            DrawRect = new Rectangle(257, 55, 26, 31);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            float temp = Math.Max(DrawRect.Width, DrawRect.Height);

            // Shrinks the sprite to fit. Its larger side is 31, so any PixelScale above 60 / 31 ≈
            // 1.94 is replaced by that value.
            if (temp * scale > ProfilePictureFrame.ProfileImageWidth)
            {
                scale = ProfilePictureFrame.ProfileImageWidth / temp;
            }

            // Half the frame height, because the frame hangs down from its draw point.
            ExtraBit.Y += ProfilePictureFrame.ProfileImageWidth * 0.5f;
        }
        public void DrawProfilePicture(Vector2 Offset)
        {
            profileframe.DrawDescriptionFrame(Offset + vLocation);
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset + ExtraBit);
        }
    }
}
