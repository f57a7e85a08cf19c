/*
 * Places the profile picture and name at the caller's running height. It then advances that height
 * by the frame size plus 10, which is 70 with a 60 frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.UserProfile
{
    class UserProfileManager
    {
        ProfilePicture profilepicture;
        TraderName tradername;
        Vector2 ExtraOffset = new Vector2();

        public UserProfileManager(ref float RunningHeight)
        {
            ExtraOffset.Y = RunningHeight;
            profilepicture = new ProfilePicture();
            tradername = new TraderName();

            RunningHeight += (ProfilePictureFrame.ProfileImageWidth+10f);
        }
        public void UpdateUserProfileManager()
        {

        }
        public void DrawUserProfileManager(Vector2 Offset)
        {
            profilepicture.DrawProfilePicture(Offset + ExtraOffset);
            // The name is drawn from the picture's X location. With location 45 and sub-offset 40
            // it starts at 85, 10 past the frame's right edge at 75.
            tradername.DrawTraderName(Offset + profilepicture.vLocation + ExtraOffset);
        }
    }
}
