/*
 * A friend's portrait sprite, drawn from the shared sprite sheet at a frame position that its
 * caller supplies. The constructor picks the sprite region for the given friend and centres the
 * origin. SetPositionsOnRotate must run after each orientation change to re-anchor the sprite at
 * its top centre and rescale it.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.HeroSelection.FriendsList.Individual
{
    class Friend_Portrait : GameObject
    {
        public Friend_Portrait(Post_Data.Hero_Or_FriendName friend)
        {
            DrawRect = DesertIslandFishing.Post_Data.FakeFriends.GetUTradeHeroPotraitRectangle(friend);

            SetDrawOriginToCentre();
        }

        public void UpdateFriend_Portrait()
        {
            
        }

        public void DrawFriend_Portrait(Vector2 FramePosition)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, FramePosition);
        }

        /// <summary>
        /// Scale starts from a base of 3 adjusted for rotation. Landscape places the sprite 12
        /// units down and applies the Steam factor; portrait places it 9 units down, with both the
        /// Y and the scale multiplied by the portrait reduction multiplier. X is left as it was.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);

            if (Orientation.IsLandscape)
            {
                vLocation.Y = 12f * DesertIslandFishing.FlagSettings.ScaleFactorForSteam;

                scale= scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y * DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                vLocation.Y = 9 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                scale = scale * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
        }
    }
}
