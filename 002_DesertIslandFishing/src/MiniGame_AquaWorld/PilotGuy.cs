/*
 * Controls the pilot sprite in the AquaWorld mini-game. Activate places it off screen at X -50 in
 * the Spawning state, where it walks right at 200 units per second with a flickering frame until
 * it reaches X 150 and switches to Playing. While Playing, input sets a target thrust frame, the
 * ThrustManager moves the pilot and reports death, the distance moved is added to the score, and Y
 * is copied from the manager. Drawing is skipped while IsDead is set, which is also the state
 * before the first Activate.
 */
using DesertIslandFishing.MiniGame_AquaWorld.Platforms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Input;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class PilotGuy : GameObject
    {
        private Rectangle BaseRect;
        private int Frame;
        private float FrameTimer;
        private PilotState state;
        public ThrustManager thustmanager;
        private float PlayerThrust;
        public bool IsDead;
        public PilotGuy()
            : base()
        {
            IsDead = true;
            PlayerThrust = 0;
            thustmanager = new ThrustManager();
            state = PilotState.Waiting;
            BaseRect = new Rectangle(362, 650, 9, 12);
            DrawRect = BaseRect;
            Frame = 0;
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            vLocation = new Vector2(100, 0);
        }
        public void Activate()
        {
            vLocation.Y = 0;
            IsDead = false;
            vLocation.X = -50;
            state = PilotState.Spawning;
            thustmanager.ResetGame();
        }
        public void UpdatePilotGuy(float DeltaTime, Player player, PlatformManager platforms )
        {

            if(state == PilotState.Spawning)
            {
                // Flicker: every 0.06 seconds the sprite toggles between its base rectangle and
                // the one 10 pixels to its left.
                FrameTimer += DeltaTime;
                if (FrameTimer > 0.06f)
                {
                    if(DrawRect.X == BaseRect.X)
                    {
                        DrawRect.X = BaseRect.X - 10;
                    }
                    else
                    {
                        DrawRect.X = BaseRect.X;
                    }
                    FrameTimer = 0;
                }
                if(vLocation.X < 150)
                {
                    vLocation.X += DeltaTime * 200;
                    // From -50 the walk takes one second. The Playing check below is not an else,
                    // so the first Playing update runs in the same frame the pilot arrives.
                    if(vLocation.X >= 150)
                    {
                        vLocation.X = 150;
                        state = PilotState.Playing;
                        DrawRect.X = BaseRect.X;
                    }
                }
            }
            if(state == PilotState.Playing)
            {
                UpdateFrame(player, DeltaTime);
                if(thustmanager.UpdateThrustManager(Frame, DeltaTime, player, false, PlayerThrust, platforms, this))
                {
                    IsDead = true;
                }
                player.livestats.AddAquaScore(thustmanager.DistanceMovedThisFrame);
                vLocation.Y = thustmanager.YPosition;
            }
        }
        private void UpdateFrame(Player player, float DeltaTime)
        {
            PlayerThrust = 0;
            // Thrust input times 6 is truncated, so 0.5 targets frame 3 and only full thrust
            // reaches frame 6. A touch anywhere overrides this with full thrust, and empty fuel
            // forces frame 0 while leaving PlayerThrust unchanged.
            int newFrame = (int)(player.inputmap.AquaThrust*6);
            PlayerThrust = player.inputmap.AquaThrust;
            if(player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                newFrame = 6;
                PlayerThrust = 1f;
            }
            if(player.livestats.AquaFuel == 0)
            {
                newFrame = 0;
            }
            if(newFrame != Frame)
            {
                // The frame moves one step at a time toward the target, at most one step per 0.03
                // seconds, and shares FrameTimer with the spawn flicker. Source X is 362 plus
                // Frame times 10, so frame 3 reads from X 392.
                if (Frame < newFrame)
                {
                    FrameTimer += DeltaTime;
                    if(FrameTimer > 0.03f)
                    {
                        FrameTimer = 0;
                        Frame++;
                        DrawRect.X = BaseRect.X + (Frame * (BaseRect.Width + 1));
                    }
                }
                else if (Frame > newFrame)
                {
                    FrameTimer += DeltaTime;
                    if (FrameTimer > 0.03f)
                    {
                        FrameTimer = 0;
                        Frame--;
                        DrawRect.X = BaseRect.X + (Frame * (BaseRect.Width + 1));
                    }
                }
            }
        }
        public void DrawPilotGuy(Vector2 Offset, float WaterHeight)
        {
            if (!IsDead)
            {
                Offset.Y += WaterHeight;
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            }
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(8, false);
        }
    }
}
