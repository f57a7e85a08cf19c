/*
 * Animates a drone that flies a path on the island and carries a box; tapping the box pays out
 * coins and starts a wait before the next box appears. The drone is built from four sprites (back,
 * box, thruster and front). They share one position from a flight path handler and step together
 * through six animation frames laid side by side on the sprite sheet. HasBox and BoxDelay are
 * static, so the box cycle is shared by every Drone instance. DealIcon uses only DrawDroneForShop
 * and the shop branch of SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.WorldRenderer.Island.AmaDrone
{
    class Drone:GameObject
    { 
        float Speed;

        GameObject BackSide;
        GameObject Box;
        GameObject Thruster;

        public Drone()
        { 
             Thruster = new GameObject();
             Box = new GameObject();
             BackSide = new GameObject();

             baseRectangle_Front = new Rectangle(592, 655, 54, 16);
             BaseRectangle_Box = new Rectangle(629, 910, 26, 25);
             baseRectangle_Thrusters = new Rectangle(443, 526, 96, 51);
             baseRectangle_Back = new Rectangle(592, 635, 54, 19);

             DoFrame();

             Box.SetDrawOriginToCentre();
             BackSide.SetDrawOriginToCentre();
             Thruster.SetDrawOriginToCentre();

             SetDrawOriginToCentre();

             // After centring, the vertical origins are overridden so that each part sits at its
             // own height against the shared vLocation.
             Box.DrawOrigin.Y = 3f;
             BackSide.DrawOrigin.Y = 10f;
             Thruster.DrawOrigin.Y = 4f;
        }

       
        Rectangle baseRectangle_Back;
        Rectangle BaseRectangle_Box;
        Rectangle baseRectangle_Front;
        Rectangle baseRectangle_Thrusters;
        

        int TotalFrames;
        float FrameTime;
        int FirrentFrame;

        FlightPathHandler flightpathhandler = new FlightPathHandler();

        bool WillDraw;

        public void StartFlyIn()
        {
            bActive = true;
            TotalFrames = 100;
        }

        /// <summary>
        /// Static fields: one box state and one delay serve all drones, so a tap on any instance
        /// empties the box for all of them.
        /// </summary>
        static bool HasBox = false;
        SEngine.Lerp.PopLerper poplerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);
        static float BoxDelay = -1f;

        CoinsDisp coindisplay = new CoinsDisp();

        public void UpdateDrone(float DeltaTime,Player player)
        {
            // With Dr_One off nothing advances: animation, flight and box timers all pause, and
            // the drone is hidden.
            if (!player.Dr_One) { WillDraw = false; return; }
            WillDraw = true;

            FrameTime += DeltaTime;
            // The frame steps every 0.09 s and wraps after 5, giving frames 0 to 5, or about 0.54
            // s per cycle.
            if (FrameTime > 0.09f)
            {
                FirrentFrame++; FrameTime = 0f;

                if (FirrentFrame > 5) { FirrentFrame = 0; }
                DoFrame();
            }
            coindisplay.UpdateCoinsDisp(DeltaTime);

            vLocation = flightpathhandler.UpdateFlightPathHandler(DeltaTime);
            if (HasBox)
            {
                poplerper.OnUpdate(DeltaTime);

                // The box grows with the pop lerp and can be tapped only once the pop value
                // reaches 1.
                Box.scale = scale * poplerper.CurrentValue;
                 
                if (poplerper.CurrentValue >= 1f && player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                {
                    Vector2 ScreenPos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                    // The tap is tested against the drone's screen position, converted from world
                    // space on every check.
                    if (SEngine.MathStuff.CheckPointCollision(true, ScreenPos,
                        40f, 4f,2f,
                        player.player.touchinput.MultiTouchTapArray[0]))
                    {
                        HasBox = false;
                        // A tap starts a long random wait before the next box and pays a random
                        // coin count. The coins go to the inventory and are also shown as a shower
                        // and on the counter.
                        BoxDelay = Game1.Rnd.Next(20, 30);
                        int NumberToGo = Game1.Rnd.Next(5, 15);
                        DesertIslandFishing.FishingGameMode.GameController.UI.UIManager.AddCoinShower(vLocation, NumberToGo);
                        coindisplay.Spawn(NumberToGo,
                                RenderMath.TranslateWorldSpaceToScreenSpace(vLocation));
                        player.inventory.GiveCoins(NumberToGo);
                    }
                }

            }

          
            // Box cycle: with no delay pending, a short random delay is drawn. It then counts
            // down, and once it drops below zero the box returns with a fresh pop lerper so it
            // grows in again.
            if (!HasBox)
            {
                if(BoxDelay > 0f)
                { 
                   BoxDelay -= DeltaTime;
                  if (BoxDelay < 0f)
                  {
                      HasBox = true;
                      poplerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);
                  }
            }
            else
            {
                BoxDelay = Game1.Rnd.Next(1, 5);
            }
            }
           
        }

        void DoFrame()
        { 
            // Each frame's rectangle is the base rectangle shifted right by frame × (width + 1).
            // For example, back frame 2 starts at 592 + 2 × 55 = 702.
            BackSide.DrawRect = baseRectangle_Back; BackSide.DrawRect.X += (baseRectangle_Back.Width + 1) * FirrentFrame;
            Box.DrawRect = BaseRectangle_Box; Box.DrawRect.X += (BaseRectangle_Box.Width + 1) * FirrentFrame;
            Thruster.DrawRect = baseRectangle_Thrusters; Thruster.DrawRect.X += (baseRectangle_Thrusters.Width + 1) * FirrentFrame;
            DrawRect = baseRectangle_Front; DrawRect.X += (baseRectangle_Front.Width + 1) * FirrentFrame;
        }

        public void DrawDrone()
        {
            // Only UpdateDrone sets WillDraw, so nothing shows until it has run with Dr_One on.
            if (WillDraw)
            {
                BackSide.vLocation = vLocation;
                Thruster.vLocation = vLocation;

                BackSide.WorldOffsetDraw(AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet);

                // The box is drawn only while HasBox is set, layered between the back and the
                // thruster.
                if (HasBox)
                {
                    Box.vLocation = vLocation;
                    Box.WorldOffsetDraw(AssetContainer.pointspritebatch,
                        AssetContainer.SpriteSheet);
                }

                Thruster.WorldOffsetDraw(AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet);

                WorldOffsetDraw(AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet);
                coindisplay.DrawCoinsDisp();
            }
        }

        /// <summary>
        /// Shop view: only the front sprite is drawn, at the given offset, ignoring vLocation and
        /// the flight path.
        /// </summary>
        public void DrawDroneForShop(SpriteBatch spritebatch,Vector2 Offset)
        { 
             Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
        }

        public void SetPositionsOnRotate(bool IsForShop,float _scale)
        {
            // The shop branch sets just the scale and returns; the flight path and the part scales
            // are left untouched.
            if (IsForShop)
            { 
               scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
               return;
            }

            flightpathhandler.SetPositionsOnRotate();
            scale = _scale; BackSide.scale = _scale; Thruster.scale = _scale; Box.scale = _scale; BackSide.scale = _scale;
            coindisplay.SetPositionsPnRotate();
            // A zero-time update places the drone on its path straight away instead of waiting for
            // the next frame.
            vLocation = flightpathhandler.UpdateFlightPathHandler(0f);
        }

    }
}
