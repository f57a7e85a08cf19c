/*
 * Draws the background of a wall post that expands and collapses vertically. Its drawn height is
 * DefalutHeight, the heading, plus vScale.Y times a lerp value running between 0 and 1. Update,
 * draw and the unhide helpers each add the current height to StaggeredOffset, so posts processed
 * in sequence stack one under another. UpdateFramw only reports a tap or controller confirm;
 * opening and closing happen when something calls FlipOpenState. The highlight frame and its
 * padding are static and shared by every instance.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Audio;
using SEngine;

namespace DesertIslandFishing.HeroSelection.WallPosts
{
    class WallPostFrame : GameObject
    {
        /// <summary>
        /// Shared by all instances: each constructor replaces it with a new object, and
        /// SetPositionsOnRotate sets its grey colour.
        /// </summary>
        static GameObject SelectedFrame;
        static Vector2 ExtraScale;

        public Vector2 vScale;
        LerpHandler_Float Lerper;

        public bool IsOpen;

        float DefalutHeight;
        public WallPostFrame()
        {
            SelectedFrame = new GameObject();
            SelectedFrame.DrawRect = Game1.WHitePixelRect;
            
            this.DrawRect = Game1.WHitePixelRect;
            SetAllColours(ColourData.PixonaSubtleGrey);
            
            IsOpen = false;
            
            Lerper = new LerpHandler_Float();
            // The lerp starts with both ends at 0, so a new frame is collapsed to its heading
            // height.
            Lerper.SetLerp(true, 0, 0, 3, false);
        }

        /// <summary>
        /// Advances the stacking offset by the heading height scaled by Multiplier without drawing
        /// anything.
        /// </summary>
        public void getUnhide(ref Vector2 StaggeredOffset,float Multiplier)
        {
            StaggeredOffset.Y += DefalutHeight * Multiplier;
        }
        public bool UpdateFramw(Vector2 Offset, Player player, float DeltaTime,ref Vector2 StaggeredOffset,bool ControllerSelected)
        {
            bool ReturnVal = false;
            Lerper.UpdateLerpHandler(DeltaTime);

            if (ControllerSelected && player.inputmap.ConfirmPressed)
            {
                ReturnVal = true;
            }
            // A released tap is only considered when its X is above 0. The hit test uses the
            // current animated height, so a half-open post responds only over its visible part.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                
                if(MathStuff.CheckPointCollision_vScale_Pixel(false,Offset+vLocation, vScale.X, DefalutHeight + vScale.Y * Lerper.Value, player.player.touchinput.ReleaseTapArray[0]))
                {
                    ReturnVal = true;
                }
            }

            

            // The offset is advanced whether or not the post was hit, keeping the following posts
            // in place.
            StaggeredOffset.Y += DefalutHeight + vScale.Y * Lerper.Value;
            return ReturnVal;
        }

        public bool IsFullyOpen()
        {
            // Exact comparison, so this is true only once the lerp has settled on 1.
            return Lerper.Value == 1;
        }
        public bool GetIsOpenOrOpening()
        {
            // Reads the target rather than the current value, so it is true as soon as opening
            // starts.
            return Lerper.TargetValue != 0;
        }
        public void FlipOpenState()
        {

            // Chooses the direction from the target value. Reversing mid-animation restarts the
            // lerp from the opposite end, 1 or 0, rather than from the current value.
            if(Lerper.TargetValue==0)
            {
                Lerper.SetLerp(false, 0, 1, 3, false);
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MessageOpen, 0, 1);
            }else
            {
                Lerper.SetLerp(false, 1, 0, 3, false);
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MessageOpen, -1, 1);
            }
         

            
        }

        public void DrawWallPostFrame(Vector2 Offset, ref Vector2 StaggeredOffset,bool ControllerSelected)
        {
            if(ControllerSelected)
            {
                // The highlight is drawn first, enlarged by ExtraScale and shifted back by half of
                // it, so it shows as a border. For example, with ExtraScale X of 3 it extends 1.5
                // units on each side.
                SelectedFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset-ExtraScale*.5f, ExtraScale+new Vector2(vScale.X,DefalutHeight + vScale.Y * Lerper.Value));
            }

            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(vScale.X, DefalutHeight+vScale.Y*Lerper.Value));
            StaggeredOffset.Y += DefalutHeight + vScale.Y*Lerper.Value;
        }

        public void DrawUnhide(Vector2 Offset, ref Vector2 StaggeredOffset, float Multiplier)
        {
            // Multiplier scales the whole current height, both for drawing and for the stacking
            // offset.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(vScale.X, Multiplier*(DefalutHeight + vScale.Y * Lerper.Value)));
            StaggeredOffset.Y += Multiplier * (DefalutHeight + vScale.Y * Lerper.Value);

        }
        /// <summary>
        /// Height arrives without the heading. The heading is added, widened by the portrait
        /// multiplier when not in landscape, and subtracted again as DefalutHeight at the end. So
        /// DefalutHeight plus vScale.Y equals the fully open height: Height 200 and heading 40 in
        /// landscape give vScale.Y 200 and an open height of 240.
        /// </summary>
        public void SetPositionsOnRotate(float Height, float headingBoxHeight)
        {
            if(Orientation.IsLandscape)
            {
                Height += headingBoxHeight;
            }else
            {
                Height += headingBoxHeight * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            // The width is the window width minus the skills column fraction and a further 2.5
            // percent.
            vScale = new Vector2(MobileDeviceFrame.WindowWidth * (1 - (SceneData.GetWIdthForPixonaSkillsColumn()+.025f)), Height);

            DefalutHeight = headingBoxHeight;


           

            if (Orientation.IsLandscape==false)
            {
                vScale.Y = Height;
            }
            SelectedFrame.SetAllColours(.3f, .3f, .3f);
            ExtraScale = new Vector2(3 , 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            vScale.Y -= DefalutHeight;
        }
    }
}
