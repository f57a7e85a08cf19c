/*
 * Groups a banner bar, a profile banner and a hero-selection manager so one screen can drive them
 * as one unit. The constructor and SetPositionsOnRotate pass the same YBase by reference through
 * the banner bar first and the profile banner second, which sets their vertical stacking order.
 * Updating, pre-drawing and post-drawing are handed straight to the hero-selection manager. The
 * banner draw only passes on upward drag.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.HeroSelection
{
    class BannerAndStuffContainer
    {
        Banner.BannerBar bannerbar;
        ProfileBanner.ProfileBannerManager profilebannermanager;
        public revisedHeroSelect.RevisedHeroSelectManager revisedheroselection;

        public BannerAndStuffContainer(ref float YBase, Player player, bool DrawPixLogo, 
            bool BlockAllLockedCharacters, Hero_Or_FriendName hero, bool ShiftSelvanexRight)
        {
            // The order of construction matters: YBase goes by reference to the banner bar and
            // then to the profile banner, so each can move it before the next one is built.
            bannerbar = new Banner.BannerBar(ref YBase, DrawPixLogo, ShiftSelvanexRight);


            profilebannermanager = new ProfileBanner.ProfileBannerManager(ref YBase,player, hero);


            // Hero selection does not take YBase here; its position is set later through
            // SetPositionsOnRotate.
            revisedheroselection = new revisedHeroSelect.RevisedHeroSelectManager(player, BlockAllLockedCharacters, hero);
        }

        
        public Hero_Or_FriendName UpdateBannerAndStuffContainer(float DeltaTime, Player player, Vector2 Offset,
                                                                TaldeVan.TaldeVanManager taldeVanmanager,
                                                                out bool ForceSetPositionsOnRotate, bool BlockHeroSelect,
                                                                bool AllowheroSelectWithController)
        {
            // The returned hero and ForceSetPositionsOnRotate come straight from the
            // hero-selection manager.
            return revisedheroselection.UpdateRevisedHeroSelectManager(DeltaTime,player,Offset,taldeVanmanager, out ForceSetPositionsOnRotate, BlockHeroSelect, AllowheroSelectWithController);
        }


        public void PreDrawHeroSelect(Vector2 Offset)
        {
            revisedheroselection.DrawRevisedHeroSelectManager(Offset);
        }

        public void DraeBannerAndStuffContainer(Vector2 Offset, Vector2 ExtraDragOffset)
        {
            // A positive (downward) Y drag is clamped to zero, so the banners can follow an upward
            // drag but are never pulled down; for example, a drag of (10, 25) is drawn as (10, 0).
            if (ExtraDragOffset.Y > 0f)
            {
                ExtraDragOffset.Y = 0f;
            }

            bannerbar.DrawBanner(Offset, ExtraDragOffset);

            profilebannermanager.DrawProfileBannerManager(Offset+ExtraDragOffset);
            
        }

        public void PostDrawHeroSelect(Vector2 Offset)
        {
            revisedheroselection.PostDraw(Offset);
        }

        public float GetHorizontalDragForHeros()
        {
            return revisedheroselection.GetHorizontalDragForHeros();
        }

        
        public void SetPositionsOnRotate(ref float YBase, out float NewYBase, bool WillDrawCharacters, bool ShiftSelvanexRight)
        {
            // NewYBase stays 0 when characters are not drawn, so callers receive 0 in that case.
            NewYBase = 0f;
            bannerbar.SetPositionsOnRotate(ref YBase, ShiftSelvanexRight);
            

            profilebannermanager.SetPositionsOnRotate(ref YBase);


            // Hero selection is placed from YBase only after the banner and profile banner have
            // both moved it.
            if (WillDrawCharacters)
            {
                revisedheroselection.SetPositionsOnRotate(YBase, out NewYBase);
                
               
            }
        }
    }
}
