/*
 * Drives the player's character in the side-scrolling mini-game. Each update applies gravity and
 * floor landing, drops the character through holes that the hole logic has flagged, handles a jump
 * from a tap or button with an optional held boost, and scrolls the world while walking input is
 * held. The character stays near a fixed screen X, and walking moves the shared
 * ETData.ETCameraPosition instead; the world and projectiles read that later in the same frame.
 * ETSize must be set by SetPositionOnRotate before Hole's overlap tests can use it.
 * UpdateETCharacter returns true once the character should die.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using DesertIslandFishing.ExtraTerrestrial.ETWorld;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Audio;


namespace DesertIslandFishing.ExtraTerrestrial
{
    class ETCharacter : SEngine.AnimatedGameObject
    {

        /// <summary>
        /// Downward acceleration in pixels per second squared. It starts at 2000 for the opening
        /// drop and is set to 7000 by the first jump, and nothing in this class lowers it again.
        /// </summary>
        float Gravity = 2000;

        public bool IsFalling;
        Vector2 Velocity;
        /// <summary>
        /// Y that the feet land on: ETData.FloorHeight, ETData.DeeperFloorHeight, or 768 after
        /// dropping through a bottom hole, which the update treats as death.
        /// </summary>
        float FloorTarget;

        /// <summary>
        /// Drawn size in screen pixels, read by Hole's overlap test; it stays zero until
        /// SetPositionOnRotate runs.
        /// </summary>
        public Vector2 ETSize;
        public float ETELeftMargin, ETRightMargin;
        public bool IsOverTopHole = false;
        public bool IsOverBottomHole = false;

        /// <summary>
        /// Seconds the jump input has been held during the current jump; the boost fires once this
        /// passes 0.1.
        /// </summary>
        float JumpButtonHeldTimer;
        /// <summary>
        /// True once the current fall can no longer get the boost, because the boost was used, the
        /// input was released early, or the fall started at a hole.
        /// </summary>
        bool HasPerfomedJumpBoost = false;

        public bool WasKilled;

        Boolean AutoRun;


        public ETCharacter(Player player)
        {

            AutoRun = !FlagSettings.IsSteamVersion;
            AutoRun = true;
            SetWalking();
            // Starts mid-screen at the top and falls onto the upper floor, since IsFalling is set
            // and FloorTarget is FloorHeight.
            vLocation = new Vector2(512, 0);
            Velocity = Vector2.Zero;
            IsFalling = true;

            FloorTarget = ETData.FloorHeight;

            SetAllColours(ETData.ETGreen);
            SetWalking();
            // Resets the shared run score that ScoreHUD reads.
            player.livestats.ScrET = 0;
        }


        /// <summary>
        /// Sets up a four-frame walk animation that stays paused until walking input arrives. The
        /// bottom-centre origin makes vLocation.Y the feet, which is what the floor comparisons
        /// use.
        /// </summary>
        private void SetWalking()
        {
            DrawRect = new Rectangle(21, 43, 6, 10);
            SetUpAnimation(DrawRect, 4, false, 0.1f, 0.1f, Game1.Rnd);
            base.IsAnimating = false;
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
        }

        /// <summary>
        /// Hole flags read here were set during the previous frame, because ETGamePlayManager
        /// updates the world after the character.
        /// </summary>
        public bool UpdateETCharacter(float DeltaTime,Player player)
        {

            if(WasKilled == true)
            {
              return true;
            }

            if (IsFalling == true)
            {
                // Position moves before velocity changes, so the landing check below sees this
                // frame's movement.
                vLocation.Y += Velocity.Y * DeltaTime;
                Velocity.Y += Gravity * DeltaTime;
                // Only a downward pass counts, so rising through a floor line during a jump does
                // not land.
                if (vLocation.Y > FloorTarget && Velocity.Y > 0)
                {
                    if (FloorTarget == 768)
                    {
                        return true;
                    }
                    // Passing the upper floor while over a top hole keeps the fall going toward
                    // the lower floor instead of landing.
                    if (IsOverTopHole == true && FloorTarget == ETData.FloorHeight)
                    {

                        FloorTarget = ETData.DeeperFloorHeight;
                    }
                    else
                    {
                        vLocation.Y = FloorTarget;
                        IsFalling = false;
                        Velocity.Y = 0;
                    }
                }
            }
            else
            {
                // this happens when player walks over top hole when on floor
                if (IsOverTopHole == true && FloorTarget == ETData.FloorHeight)
                {

                    FloorTarget = ETData.DeeperFloorHeight;
                    IsFalling = true;
                    // Marking the boost as spent stops a held jump input from boosting a fall
                    // through a hole.
                    HasPerfomedJumpBoost = true;
                }

                //this happends when player walks over bottom hole when on top floor

                else if (IsOverBottomHole == true && FloorTarget == ETData.DeeperFloorHeight)
                {

                    // No floor lies below, so the fall continues until the 768 check above returns
                    // true.
                    FloorTarget = 768;
                    IsFalling = true;
                    HasPerfomedJumpBoost = true;
                }
            }

            // Boost window: holding the input past 0.1 s subtracts 500 from the velocity once, and
            // letting go earlier forfeits it. Ignoring frame steps, a jump at -1500 under 7000
            // gravity is at about -800 after 0.1 s and about -1300 after the boost.
            if (IsFalling == true && HasPerfomedJumpBoost == false)
            {
                Boolean TouchIsHeld = false;
                if (AutoRun)
                {
                    // With AutoRun on, any touch with X above 512 counts as holding jump.
                    for (int j = 0; j < player.player.touchinput.MultiTouchTouchLocations.Length; j++)
                    {
                        if (player.player.touchinput.MultiTouchTouchLocations[j].X > 512)
                        {
                            TouchIsHeld = true;
                        }
                    }
                }

                if (player.inputmap.ETJumpHeld || TouchIsHeld)
                {
                    JumpButtonHeldTimer += DeltaTime;
                    if (JumpButtonHeldTimer > 0.1f)
                    {
                        HasPerfomedJumpBoost = true;
                        Velocity.Y -= 500;
                        // Retargets the upper floor, so a boosted jump from the lower floor lands
                        // back on the upper one.
                        FloorTarget = ETData.FloorHeight;
                    }
                }
                else
                {
                    HasPerfomedJumpBoost = true;
                }
            }
           


            if (IsFalling == false )
            {
                // A jump starts only from the ground, on the jump press or a first tap with X
                // above 512. Without the boost, -1500 under 7000 gravity peaks about 160 pixels up
                // (1500² / (2 × 7000)), ignoring frame steps.
                if (player.inputmap.ET_JumpPressed || player.player.touchinput.MultiTouchTapArray[0].X > 512)
                {
                    HasPerfomedJumpBoost = false;
                    JumpButtonHeldTimer = 0;

                    JumpButtonHeldTimer = 0;
                    Velocity.Y = -1500;

                    Gravity = 7000;

                    IsFalling = true;

                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ETJump);
                }
            }

            Boolean TouchOnwalk = false;
            if (AutoRun)
            {
                for (int j = 0; j < player.player.touchinput.MultiTouchTouchLocations.Length; j++)
                {
                    // Touches with X strictly between 0 and 512 count as walking.
                    if (player.player.touchinput.MultiTouchTouchLocations[j].X > 0 && player.player.touchinput.MultiTouchTouchLocations[j].X < 512)
                    {
                        TouchOnwalk = true;
                    }
                }
            }

            if (player.inputmap.ET_Walk || TouchOnwalk || player.inputmap.D_RightSTick_OrRWrrow_OrRDPad)
            {
                IsAnimating = true;
                // X eases back toward 300 by (X - 300) × DeltaTime, and the camera takes up the
                // same distance. For example, from the starting X of 512 with DeltaTime 0.016,
                // about 3.4 pixels pass from the character to the camera.
                if (vLocation.X > 300)
                {
                    float targ = vLocation.X - 300;
                    targ *= DeltaTime;
                    vLocation.X -= targ;
                    ETData.ETCameraPosition.X += targ;
                }
                // Base scroll of 200 pixels per second, added on top of the easing.
                ETData.ETCameraPosition.X += 200 * DeltaTime;

                // Adds 20 per second of walking; ScoreHUD multiplies by 0.05, which gives one
                // point per second.
                player.livestats.ScrET += DeltaTime*20;
            }
            else
            {
                IsAnimating = false;
            }
            base.UpdateAnimation(DeltaTime);

            return false;
        }
        public void DrawETCharacter(Vector2 Offset)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositionOnRotate()
        {
            // Source rectangle size times SceneData.RetroPixelSize, in screen pixels.
            ETSize = new Vector2(DrawRect.Width * SceneData.RetroPixelSize, DrawRect.Height * SceneData.RetroPixelSize);


            scale = OrientationMath.GetScaleToMatchRotation(SceneData.RetroPixelSize);

        }
    }
}
