/*
 * Composes a profile banner, picture and name, and passes draw and layout calls to each. The
 * banner takes YBase by reference and advances it past itself. The picture and name are then
 * placed using that advanced value, so the banner must come first both in the constructor and in
 * SetPositionsOnRotate. The update method has no body.
 */
using DesertIslandFishing.Post_Data;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.HeroSelection.ProfileBanner
{
    class ProfileBannerManager
    {
        ProfileBanner banner;
        /// <summary>
        /// Created after the banner so that it receives the Y position below it.
        /// </summary>
        ProfilePicPx profilePix;
        ProfileName profilename;
        public ProfileBannerManager(ref float YBase, Player player,Hero_Or_FriendName hero)
        {
            banner = new ProfileBanner(ref YBase,hero);
            profilePix = new ProfilePicPx(player, YBase, hero);
            profilename = new ProfileName(YBase,player,hero);
        }

        public void UpdateProfileBannerManager()
        {
          
        }

        public void DrawProfileBannerManager(Vector2 Offset)
        {
            banner.DrawProfileBanner(Offset);
            profilePix.DrawProfilePicPx(Offset);
            profilename.DrawProfileName(Offset);
        }

        public void SetPositionsOnRotate(ref float YBase)
        {
            banner.SetPositionsOnRotate(ref YBase);
            profilePix.SetPositionsOnRotate(YBase);
            profilename.SetPositionsOnRotate(YBase);
        }
    }
}
