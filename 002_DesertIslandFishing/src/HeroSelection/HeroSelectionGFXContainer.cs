/*
 * Assembles the hero selection screen from a background, banner, skills panel, friends list, wall
 * posts, home icon and an optional level-up view. Update runs the wall posts first, so the banner
 * gets their current drag offset. A banner size change or opening the level-up view triggers a
 * full relayout. While the level-up view is open, it replaces the skills panel and wall posts, and
 * a cancel or release tap closes it. SetPositionsOnRotate must run before the first draw, because
 * it creates the wall posts' drag zone and decides whether the back button shows.
 */
using DesertIslandFishing.PalmPilot;
using Microsoft.Xna.Framework;
using SEngine.Text;
using SEngine;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.HeroSelection.FriendsList;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.LevelUp;
using DesertIslandFishing.HeroSelection.HeroInfo.WallPosts;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection
{
    class HeroSelectionGFXContainer
    {
        private HomeIcon homeicon;
        Vector2 HomeIconOffset;
        private BGroundPix bgroundpix;
        public BannerAndStuffContainer bannerandstuff;
        public AboutManager aboutmanager;
        private FriendsListManager friendslist;
        public WallPostsManager wallpostsmanager;
        bool WillDrawCharacters;

        bool IsViewingLevelUp;
        LevelUp.LevekUpContents levelupcontents;

        bool DrawBackButton;

        public HeroSelectionGFXContainer(Player player, bool _WillDrawCharacters, Hero_Or_FriendName hero, bool ShiftPixonaRight)
        {
            HomeIconOffset = Vector2.Zero;
            homeicon = new HomeIcon(player);
            float HeroNameBase = 0;
            WillDrawCharacters = _WillDrawCharacters;
            // The banner writes its base Y into HeroNameBase through ref, and the skills panel is
            // built below that.
            bannerandstuff = new BannerAndStuffContainer(ref HeroNameBase,player,true,false, player.livestats.heroeForShowingMessages, ShiftPixonaRight);
            bgroundpix = new BGroundPix();

            bool HasStatsButton = false;
            aboutmanager = new AboutManager(HeroNameBase,player, HasStatsButton,hero);

            friendslist = new FriendsListManager(player); 

            wallpostsmanager = new WallPostsManager(player);
        }
        public Hero_Or_FriendName UpdateHeroSelectionGFXContainer(float DeltaTime, Vector2 Offset, Player player,TaldeVan.TaldeVanManager taldeVanmanager, bool AllowheroSelectWithController, out bool ExitThisSubScreen)
        {
            ExitThisSubScreen = false;
            // Wall posts update first so that their drag offset is current for the banner and
            // skills panel in the same frame.
            wallpostsmanager.UpdateWallPostsManager(Offset, player,DeltaTime);

            bool BannerSizeChanged;
           Hero_Or_FriendName NewHeroSelected = bannerandstuff.UpdateBannerAndStuffContainer(DeltaTime,player,Offset + wallpostsmanager.CurrentOffsetFromDragging, taldeVanmanager, out BannerSizeChanged,IsViewingLevelUp,AllowheroSelectWithController);
            // A change in banner size moves everything below it, so the whole layout is rebuilt.
            if (BannerSizeChanged)
            {
                SetPositionsOnRotate();
            }
            if (IsViewingLevelUp == false)
            {
                // The skills panel scrolls with both the friends list and the wall posts, because
                // their drag offsets are added together.
                if (aboutmanager.UpdateAboutManager(player, DeltaTime, Offset + friendslist.CurrentOffsetFromDragging + wallpostsmanager.CurrentOffsetFromDragging))
                {
                    IsViewingLevelUp = true;
                    // A new level-up view is built for the selected hero each time it opens. The
                    // relayout that follows positions it, since levelupcontents is no longer null.
                    levelupcontents = new LevekUpContents(player, false,player.herocontainer.GetSelectedHero());
                    SetPositionsOnRotate();
                }

            }
            if (IsViewingLevelUp == true)
            {
                HeroSkillType STypeToBuy;
                bool SizeChanged;
                if(levelupcontents.UpdateLevekUpContents(DeltaTime, Offset, player, out SizeChanged, out STypeToBuy, player.herocontainer.GetCurentlySelectedHero())==true)
                {
                    SetPositionsOnRotate();
                }

                // Any release tap with a positive X closes the view, as cancel does. Input is
                // cleared so that press is not handled again elsewhere.
                if (player.inputmap.CancelPressed == true || player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    IsViewingLevelUp = false;
                    player.ClearAllInput();
                }
            }
            else
            {


                if (homeicon.UpdateHomeIcon(player, DeltaTime, Offset + HomeIconOffset) == true)
                {
                    ExitThisSubScreen = true;
                }

                Hero_Or_FriendName ReturnName = friendslist.UpdateFriendsListManager(player, DeltaTime,Offset);
                ReturnName = Hero_Or_FriendName.None;
                // The friends list still updates, but its result is replaced by None. Only a hero
                // picked through the banner is returned.
                if (NewHeroSelected != Hero_Or_FriendName.None)
                {
                    return NewHeroSelected;
                }

                return ReturnName;
            }
            return Hero_Or_FriendName.None;
        }
        public void DrawHeroSelectionGFXContainer(Vector2 Offset)
        {
            bgroundpix.DrawBGroundPix(Offset);

            if (IsViewingLevelUp == true)
            {
                levelupcontents.DrawLevekUpContents(Offset);
            }
            else
            {
                // The skills panel is drawn with the same combined drag offset it was updated
                // with.
                aboutmanager.DrawAboutManager(Offset + friendslist.CurrentOffsetFromDragging + wallpostsmanager.CurrentOffsetFromDragging);

                wallpostsmanager.DrawWallPostsManager(Offset);
            }
            // With the multiplier at 0, the banner's position ignores the wall post drag. The drag
            // is still passed to it as the second argument.
            float WallpostOffsetAmp =0;

            bannerandstuff.DraeBannerAndStuffContainer(Offset + (wallpostsmanager.CurrentOffsetFromDragging * WallpostOffsetAmp), wallpostsmanager.CurrentOffsetFromDragging);
            bannerandstuff.PostDrawHeroSelect(Offset);

            if (IsViewingLevelUp == false)
            {
                if (DrawBackButton == true)
                {
                    homeicon.DrawHomeIcon(Offset + HomeIconOffset);
                }
            }

        }

        public void SetPositionsOnRotate()
        {
            float FriendsTxtY=0;
            float WallpostBaseY;
            // The last flag is true only in portrait while the level-up view is closed.
            bannerandstuff.SetPositionsOnRotate(ref FriendsTxtY,out WallpostBaseY,WillDrawCharacters, !IsViewingLevelUp && Orientation.IsLandscape==false);

            float FriendsBaseY = FriendsTxtY;
            // Without characters, the wall posts start where the friends text would go.
            if (WillDrawCharacters == false)
            {
                WallpostBaseY = FriendsTxtY;
            }

            wallpostsmanager.SetPositionsOnRotate(WallpostBaseY);
            bgroundpix.SetPositiinsOnRotate();
            // The skills panel is laid out before the friends list, because the friends list reads
            // its BaseYIncludingOffsets.
            aboutmanager.SetPositionsOnRotate(WallpostBaseY);

            float LevelUpColumnOutMultiplier = 0;
            if (levelupcontents != null)
            {
                levelupcontents.SetPositionsOnRotate(FriendsBaseY, out LevelUpColumnOutMultiplier);
            }

            friendslist.SetPositionsOnRotate(aboutmanager.BaseYIncludingOffsets, FriendsBaseY);
            homeicon.SetPositionsOnRotate();

            DrawBackButton = false;
            if(Orientation.IsLandscape==false)
            {
                DrawBackButton = true;
                HomeIconOffset.Y = -10;
                float Diff = 10;
                HomeIconOffset.Y += Diff;
                // This sums to -10 times the multiplier. Example: a multiplier of 0.8 gives -8.
                HomeIconOffset.Y -= Diff * Sengine.Portrait_ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
