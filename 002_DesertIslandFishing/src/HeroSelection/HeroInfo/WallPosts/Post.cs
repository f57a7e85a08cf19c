/*
 * One wall post in a hero's info panel, built from post data for a given index and hero, made of a
 * heading, a text paragraph and an expanding frame. Posts are stacked by passing one
 * StaggeredOffset by reference through each post in turn. Each post reads the offset added by the
 * posts above it and then adds its own. UpdatePost and DrawPost make the same additions, so hit
 * areas and drawing line up. A hidden post takes no space until Reveal grows it in over three
 * seconds.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.HeroSelection.WallPosts;
using DesertIslandFishing;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Audio;


namespace DesertIslandFishing.HeroSelection.HeroInfo.WallPosts
{
    class Post
    {
        WallPostText wallpost;
        WallPostFrame Frame;
        WallPostHeading heading;

        Vector2 Location;
        public PlayerDir.FakeFriendWallPost Ref_allpost;
        bool IsHidden;
        bool Unhidding;
        SEngine.LerpHandler_Float UnhideLerper;
        bool ControllerSelected;
        public Post(PlayerDir.FakeFriendWallPost allpost, DesertIslandFishing.Post_Data.Hero_Or_FriendName herotypeselected, int PositIndex, bool _IsHidden)
        {
            this.Ref_allpost = allpost;
            this.Unhidding = false;
            this.IsHidden = _IsHidden;
            int dataindex = 0;
            PostDataEntry post = DesertIslandFishing.Post_Data.PostData.GetPost(PositIndex, herotypeselected, out dataindex);
            heading = new WallPostHeading(post.poster, post.posttype, herotypeselected, allpost.HasBeenRead);
            wallpost = new WallPostText(SEngine.Localization.Localization.GetText((int)post.textIDForText));
            Frame = new WallPostFrame();

            UnhideLerper = new SEngine.LerpHandler_Float();
            UnhideLerper.SetLerp(false, 1f, 1f, 1f, false);
        }
        public void SetHidden()
        {
            IsHidden = true;
        }
        public bool GetIsHiiden()
        {
            return IsHidden;
        }
        public bool GetIsOpenOrOpening()
        {
            return Frame.GetIsOpenOrOpening();
        }
        public void Reveal()
        {
            // Only a hidden post responds: it plays a new-message sound and starts a fresh 0-to-1
            // lerp over 3. Calling it again partway through a reveal restarts the lerp.
            if (IsHidden)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MessageNew, 0, 1f);
                UnhideLerper = new SEngine.LerpHandler_Float();
                UnhideLerper.SetLerp(true, 0f, 1f, 3f, false);
                Unhidding = true;
            }
        }
        public void SelectThis(bool _Select)
        {
            ControllerSelected = _Select;
        }
        public void FlipMessageStateController()
        {
            Frame.FlipOpenState();
        }
        public bool UpdatePost(Vector2 Offset, DesertIslandFishing.Player player, float DeltaTime, ref Vector2 StaggeredOffset)
        {
            bool HasJustBeenRead = false;
            Offset += StaggeredOffset;
            if (!IsHidden)
            {
                heading.UpdateWallPostHeading(DeltaTime);
                // A true return from the frame toggles it open or closed. Only on the first such
                // toggle is the post marked read and the player saved; the method then returns
                // true so the caller can respond.
                if (Frame.UpdateFramw(Location + Offset, player, DeltaTime, ref StaggeredOffset, ControllerSelected))
                {
                    Frame.FlipOpenState();
                    if (!Ref_allpost.HasBeenRead)
                    {
                        Ref_allpost.HasBeenRead = true;
                        player.SaveThisPlayer(false, false, false);
                        HasJustBeenRead = true;
                        heading.Read();
                    }
                }
                // A fixed 10-unit gap follows each visible post. DrawPost adds the same gap, so
                // the two passes agree.
                StaggeredOffset.Y += 10f;
            }
            else if (Unhidding)
            {
                UnhideLerper.UpdateLerpHandler(DeltaTime);
                // Once the lerp reaches 1, the post counts as visible. Until then its gap grows
                // with the lerp; for example, it is 5 units at 0.5.
                if (UnhideLerper.Value == 1f)
                {
                    IsHidden = false;
                    Unhidding = false;
                }
                Frame.getUnhide(ref StaggeredOffset, UnhideLerper.Value);
                StaggeredOffset.Y += 10f * UnhideLerper.Value;
            }
            return HasJustBeenRead;
            
        }
        public void DrawPost(Vector2 Offset, ref Vector2 StaggeredOffset)
        {
            Offset += StaggeredOffset;
            if (!IsHidden)
            {
                Frame.DrawWallPostFrame(Location + Offset, ref StaggeredOffset, ControllerSelected);
                heading.DrawWallPostHeading(Location + Offset);
                if(Frame.IsFullyOpen())
                {
                    wallpost.DrawWallPostText(Location + Offset);
                }
                StaggeredOffset.Y += 10f;
            }
            else
            {
                if (Unhidding)
                {
                    Frame.DrawUnhide(Location + Offset, ref StaggeredOffset, UnhideLerper.Value);
                    StaggeredOffset.Y += 10f * UnhideLerper.Value;
                }
            }
        }
        public void SetPositionsOnRotate(ref float YBaseForTop)
        {
            // X sits 5% of the window width past the skills column; Y is the top position given by
            // the caller.
            this.Location.X = DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * (SceneData.GetWIdthForPixonaSkillsColumn() + 0.05f);
            this.Location.Y = YBaseForTop;
           
            heading.SetPositionsOnRotate();
            // The heading is laid out first because its height places the paragraph. The paragraph
            // height and heading height then size the frame.
            wallpost.SetPositionsOnRotate(heading.Height);
            Frame.SetPositionsOnRotate(wallpost.HeightOfParagraph, heading.Height);
        }
       

       
    }
}
