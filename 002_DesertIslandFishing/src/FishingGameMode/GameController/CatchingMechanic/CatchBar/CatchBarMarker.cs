/*
 * Holds several pieces of the catch-bar minigame. CatchBarPlayerMarker reads touch or analogue
 * input each frame and hands it to CatchBarContents, which gives back how far the marker moves and
 * which score multiplier applies. MagnetismCalculator can steer a frame's movement toward the
 * catch zone for a short time after a perfect bite. CatchBarPerfectCast opens a brief window for a
 * perfect tap, TensionRenderer blinks a warning with shakes, flashes and sound while line tension
 * is active, and FlyWheel turns a reel handle by the distance moved.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    /// <summary>
    /// Adjusts a frame's requested movement: after PerfectBite, that movement is steered toward the
    /// catch zone centre with a strength that fades out over DefPerfectBite seconds.
    /// </summary>
    class MagnetismCalculator
    {
        private float MagnetismMultiplier; //This is supposed to be calibrated for BarLocation for whatever the bar length is
        private float BeakAwayMultiplier_OneIsInfinatePower;

        private float PerfectBitTimer;
        private float DefPerfectBite = 1; //in addition with default timer 1

        public MagnetismCalculator(FishDrop fishdrop, Player player)
        {
            float Width = fishdrop.fish.Width;

            float AccuracyBonus = player.herocontainer.GetAccuracy_BarWidthMultiplier(false) / (float)Width;
            MagnetismMultiplier = 2.0f;
            BeakAwayMultiplier_OneIsInfinatePower = 0.5f;

            int DepthLevel = player.fishdata.fish[fishdrop.FishIndex].MinDepth;
            float SkillMulti = player.herocontainer.GetCurrentHeroSkillRaw() / (float)DepthLevel;

            // DefPerfectBite grows with hero skill relative to the fish's minimum depth. Below
            // depth 15 it is 1 s. From 15 to 24 it blends, so skill 30 at depth 20 gives 0.5 × 1.5
            // + 0.5 = 1.25 s. From 25 up it equals skill ÷ depth, so 30 ÷ 40 gives 0.75 s.
            if (DepthLevel < 15)
            {
                DefPerfectBite = 1;
            }
            else
            if (DepthLevel < 25)
            {
                DefPerfectBite = 0.5f * SkillMulti;
                DefPerfectBite += 0.5f;
            }
            else
            {
                DefPerfectBite = SkillMulti;
            }
        }

        public void PerfectBite()
        {
            PerfectBitTimer = DefPerfectBite;
        }

        public void UpdateMagnetismCalculator(ref float AmmountToMove, float IsHeld, float DeltaTime, CatchBarContents catchbarcontents,Vector2 Location)
        {
            bool IsHigherThanPerfectZone = true;
            bool IsTryingToGetAwayFromPerfectZone = false;
            PerfectBitTimer -= DeltaTime;

            if (Location.Y < catchbarcontents.catchzone.vLocation.Y)
            {
                IsHigherThanPerfectZone = false;
            }

            if (IsHigherThanPerfectZone == true && AmmountToMove < 0)
            {
                IsTryingToGetAwayFromPerfectZone = true;
            }
            else
            if (IsHigherThanPerfectZone == false && AmmountToMove > 0)
            {
                IsTryingToGetAwayFromPerfectZone = true;
            }
            float FurtherThanDefualt = (Location.Y - catchbarcontents.catchzone.vLocation.Y) / CatchBarManager.BarLength;

            if (AmmountToMove != 0)
            {
                if (IsTryingToGetAwayFromPerfectZone == true)
                {
                    float StartAmmount = AmmountToMove;
                    StartAmmount *= (1 + (System.Math.Abs((FurtherThanDefualt * MagnetismMultiplier))));

                    bool CanAdd = true;
                    if (IsHigherThanPerfectZone == true)
                    {
                        if (Location.Y + StartAmmount < catchbarcontents.catchzone.vLocation.Y)
                        {
                            CanAdd = false;
                        }
                    }
                    else
                    {
                        if (Location.Y + StartAmmount > catchbarcontents.catchzone.vLocation.Y)
                        {
                            CanAdd = false;
                        }
                    }
                }

                // Power falls from 1 to 0 as the timer runs down. At 1 the marker lands exactly on
                // the zone centre this frame, and at 0.5 it covers half the remaining gap. Frames
                // with no requested movement are left alone.
                if (PerfectBitTimer > 0)
                {
                    float Power = PerfectBitTimer / DefPerfectBite;
                    float BestSpot = catchbarcontents.catchzone.vLocation.Y - (AmmountToMove + Location.Y);

                    AmmountToMove += BestSpot * (Power);
                }
            }
        }
    }

    class CatchBarPlayerMarker : GameObject
    {
        public float IsHeld;

        private Vector2 vscale;
        public Vector2 Location;

        private CatchBarContents catchbarcontents;

        public bool IsHigherThanZone;

        public float AmmountMovedThisFrame;

        public CatchBarPlayerMarker(Player player, FishDrop fishdrop, out bool SetTooHard)
        {
            catchbarcontents = new CatchBarContents(fishdrop, player,out SetTooHard);

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            vscale = new Vector2(CatchBarManager.BarWidth, 2f);

            SetAllColours(0.0f, 0.0f, 0.0f);
        }
        public void DoPerfect()
        {
            catchbarcontents.DoPerfect(ref Location);
        }
        /// <summary>
        /// Returns the result of CatchBarContents. While tension is active the marker is frozen,
        /// the multiplier is 0 and false is returned.
        /// </summary>
        public bool UpdateCatchBarPlayerMarker(Player player, float DeltaTime,out float IsOnMultiplier, float TimeRemaining, float StartTime,bool TensionIsACtive)
        {
            bool Reteval = false;
            if (TensionIsACtive)
            {
                IsOnMultiplier = 0.0f;
            }
            else
            {
                IsHeld = 0;
                GameFlags.IsTuggingTheFish = false;
                // Any touch in the first slot counts as fully held; a positive analogue line force
                // then overrides it with its own strength.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
                {
                    IsHeld = 1;
                    GameFlags.IsTuggingTheFish = true;
                }
                if (player.inputmap.AnalogueLineForce > 0)
                {
                    IsHeld = player.inputmap.AnalogueLineForce;
                }

                // Cleared so the ref value holds only this frame's movement; Location is moved
                // afterwards by whatever CatchBarContents left in it.
                AmmountMovedThisFrame = 0;

                Reteval = catchbarcontents.UpdateCatchBarContents(
                    ref AmmountMovedThisFrame, DeltaTime, IsHeld,
                    Location, out IsOnMultiplier, TimeRemaining, StartTime,out IsHigherThanZone);
                Location.Y += AmmountMovedThisFrame;
            }
            return Reteval;
        }
        public void DrawCatchBarPlayerMarker(Vector2 Offset)
        {
            catchbarcontents.DrawCatchBarContents(Offset);

            // The marker is drawn after the contents so it sits on top, first at bar width and
            // then again 10 units wider and twice as tall.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + Location, vscale);
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + Location,
                new Vector2(vscale.X + 10, vscale.Y * 2), 0, true, DrawRect, 0.5f, GetColour(), DrawOrigin);
        }
        /// <summary>
        /// Bar width can differ after rotation, so the scale is rebuilt from
        /// CatchBarManager.BarWidth and the contents are repositioned too.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            vscale = new Vector2(CatchBarManager.BarWidth, 2f);
            catchbarcontents.SetPostionsOnRotate();
        }
    }

    /// <summary>
    /// A one-shot 0.3 s window for a perfect tap, open only if the player did not already tap
    /// during the pre-cast.
    /// </summary>
    class CatchBarPerfectCast
    {
        private bool PlayerTappedDuringPreCast;
        private float PerfectTimer;

        public CatchBarPerfectCast(Player player)
        {
            PlayerTappedDuringPreCast = player.livestats.PlayerTappedDuringPreCast;
            PerfectTimer = 0.3f;
        }
        public bool UpdateCatchBarPerfectCast(float DeltaTime, Player player)
        {
            bool ReturnVal = false;
            // Returns true at most once, because a tap or an analogue pull zeroes the timer and
            // closes the window.
            if (PlayerTappedDuringPreCast == false && PerfectTimer > 0)
            {
                PerfectTimer -= DeltaTime;

                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.AnalogueLineForce > 0)
                {
                    ReturnVal = true;
                    PerfectTimer = 0;
                }
            }
            return ReturnVal;
        }
    }

    class TensionRenderer : GameObject
    {
        private bool Active;
        public bool BlockDraw;

        private float Timer;

        private string TextLine;
        private string TextTension;

        private Vector2 ExtraForSecondLine;

        private Rectangle BaseRect;

        private TensionSound tensionsound;

        public TensionRenderer()
        {
            BaseRect = new Rectangle(647, 343, 85, 24);

            Active = false;
            BlockDraw = false;
            TextLine = SEngine.Localization.Localization.GetText(305).ToUpper();
            TextTension = SEngine.Localization.Localization.GetText(306).ToUpper();

            DrawRect = BaseRect;

            tensionsound = new TensionSound();

            SetDrawOriginToCentre();
        }
        public void UpdateTensionRenderer(float DeltaTime, bool TensionIsACtive, CatchBar carcgbar,float PercentToBreak)
        {
            // Reacts only to a change of state: switching off clears BlockDraw, and switching on
            // resets the sound sequence.
            if (Active != TensionIsACtive)
            {
                Active = TensionIsACtive;
                if (Active == false)
                {
                    BlockDraw = false;
                }
                else
                {
                    tensionsound.Reset();
                }
            }
            if (Active)
            {
                tensionsound.UpdateTensionSounds(DeltaTime, PercentToBreak);
                Timer += DeltaTime;
                // Every 0.15 s the state toggles, giving a 0.3 s cycle. One half shakes the bar
                // and shows the base sprite. The other half flashes the bar, shows the
                // neighbouring sprite one pixel to the right, and plays a tension sound given
                // PercentToBreak.
                if (Timer > 0.15f)
                {
                    Timer = 0;
                    BlockDraw = !BlockDraw;
                    if (BlockDraw)
                    {
                        carcgbar.DoShake();
                        DrawRect = BaseRect;
                    }
                    else
                    {
                        carcgbar.Flash();
                        DrawRect = BaseRect;
                        DrawRect.X += BaseRect.Width + 1;

                        tensionsound.DoPlay(PercentToBreak);
                    }
                }
            }
        }
        public void DrawTensionRenderer(Vector2 Offset)
        {
            if (Active)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2.0f, false);

            vLocation = new Vector2(-40, -500);

            ExtraForSecondLine = new Vector2(0, 20);
        }
    }

    class FlyWheel : GameObject
    {
        GameObject Handle;

        FlyWheelAudioHandler audiohandler;
        public FlyWheel()
        {
            DrawRect = new Rectangle(257,372,116,116);
            
            Handle = new GameObject();
            Handle.DrawRect = new Rectangle(321,233,30,90);

            // Rotation turns the handle about this pivot, 15 across and 75 down the 30×90 sprite,
            // near its lower end.
            Handle.DrawOrigin = new Vector2(15, 75);

            SetDrawOriginToCentre();
            SetPositionsPnRotate();

            audiohandler = new FlyWheelAudioHandler();
        }

        /// <summary>
        /// Rotation is skipped while tension is active. Otherwise the handle turns by DistanceMoved
        /// × 0.15 with analogue input, or × 0.05 without it, and the same scaled amount drives the
        /// reel audio.
        /// </summary>
        public void UpdateFlyWheel(float DeltaTime, float DistanceMoved,bool TensionBarCtive,float AnalogueHeldValue)
        {
            if (TensionBarCtive == false)
            {
                if (AnalogueHeldValue > 0)
                {
                    DistanceMoved *= 0.15f;
                }
                else
                {
                    DistanceMoved *= 0.05f;
                }


                Handle.Rotation += DistanceMoved;
                audiohandler.UpdateFlyWheelAudioHandler(DistanceMoved, DeltaTime);
            }
        }
        public void DrawFlyWheel(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            Handle.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);
        }

        public void SetPositionsPnRotate()
        {
            float ScaleMulti = 0.5f;
            scale = OrientationMath.GetScaleToMatchRotation(ScaleMulti, false);

            Handle.scale = scale;

            // The handle is drawn at Offset + vLocation, so this shifts it vertically by half the
            // wheel's scaled height.
            vLocation.Y = OrientationMath.GetVerticalBetweenObjects((DrawRect.Height * 0.5f) * ScaleMulti);
        }
    }
}
