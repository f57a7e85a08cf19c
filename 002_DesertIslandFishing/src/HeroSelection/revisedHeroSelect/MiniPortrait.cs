/*
 * Represents one hero tile in the horizontal selection row: a frame background, a portrait and a
 * trades-remaining badge, all drawn at Offset plus Position. Selection and hide requests go to the
 * frame, and the frame's update result is the tile's click result. SetPositionsOnRotate sets the
 * tile's vertical centre, and the row then moves it across with AddToX.
 */
using DesertIslandFishing.Post_Data;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
    class MiniPortrait
    {
        heroIconFrame background;
        PortraitOfDude portrait;
        public Vector2 Position;

        public Hero_Or_FriendName hero;

        public float HalfHeight;

        TradesRemain tradesremaining;

        bool IsSelected;
        public MiniPortrait(Hero_Or_FriendName heroname, Player player)
        {
            background = new heroIconFrame();
            // Built before the portrait because the portrait needs its Status.
            tradesremaining = new TradesRemain(player,heroname);

            portrait = new PortraitOfDude(heroname, tradesremaining.Status);

            hero = heroname;

            IsSelected = false;
        }

        public bool UpdateMiniPortrait(Player player, Vector2 Offset, float DeltaTime)
        {
            portrait.UpdatePortraitOfDude();
            return background.UpdateheroheroIconFrame(player,Offset+ Position, DeltaTime);
        }

        /// <summary>
        /// ForceTransition is passed straight to the frame's Select call.
        /// </summary>
        public void SelectThis(bool Selected, bool ForceTransition)
        {
            IsSelected = Selected;
            background.Select(IsSelected, ForceTransition);
        }

        public void HideSelection(bool IsHide)
        {
            background.HideSelection(IsHide);
        }
        public void DrawMiniPortrait(Vector2 Offset,Vector2 FrameOffset)
        {
            // Only in portrait: when FrameOffset.X is non-zero and lies to the right of this
            // tile's X, the tile is not drawn. For example, FrameOffset.X 300 hides a tile at X
            // 200 but not one at X 400.
            if(Orientation.IsLandscape==false)
            {
                if (FrameOffset.X != 0)
                {
                    if (FrameOffset.X > Position.X)
                    {
                        return;
                    }
                }
            }
            float Scale = 1;

            background.DrawheroheroIconFrame(Offset + Position, Scale);

            portrait.DrawPortraitOfDude(Offset + Position);

            tradesremaining.DrawTradesRemain(Offset + Position);
        }

        public void SetPositionsOnRotate(Vector2 _Position)
        {
            tradesremaining.SetPositionsOnRotate();
            background.SetPositionsOnRotate();
            // The parts are laid out before the frame's height is read on the following lines.
            portrait.SetPositionOnRotate();

            Position = _Position;
            // Converts the given top edge into the tile's vertical centre.
            Position.Y += background.GetHeight() * 0.5f;
        }

        /// <summary>
        /// Shifts the tile right and returns an edge for the row's drag range. The last entry
        /// returns its new X, and the others return X plus the same amount again. For example, X
        /// 100 plus 70 gives 170, or 240 when not last.
        /// </summary>
        public float AddToX(float ValueToAddToX, bool IsLastEntry)
        {

            Position.X += ValueToAddToX;
            if(IsLastEntry)
            {
                return Position.X;
            }
            return Position.X + ValueToAddToX;
        }

        public float GetWidth()
        {
            return background.GetWidth();
        }

        public float Getheight()
        {
            return background.GetHeight();
        }
    }
}
