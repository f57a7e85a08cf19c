/*
 * Sprite for a hooked catch. While on the line it is drawn at the rod position plus an offset;
 * once released it flies in screen space to a HUD shortcut icon chosen by the drop type.
 * ReleaeFish starts this flight. UpdateFishObject then advances a 0-to-1 lerp timer that moves the
 * sprite along a straight line, raises it by a sine arc and shrinks it near the end.
 * DrawFishObject draws the sprite with a fading two-copy trail, and when the timer passes 1 the
 * object deactivates and sets ShortCutButtonManager.PopTheJournal.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.GameHUD;
using ObjectiveSystem = DesertIslandFishing.GeneralUI.ObjectiveSystem;

namespace DesertIslandFishing.FishingGameMode.FishCatch
{
    class FishObject : GameObject
    {
        float LerpTimer;
        float LerpSpeedMultiplier;

        Vector2 LerpStartPosition;
        Vector2 LerpEndPosition;

        public bool IsLerpingToExit;
        bool IsActive;

        Vector2 PositionInScreenSpaceAtStartOfLerp;

        Vector2 ArcOffset;

        Vector2 LocationLastFrame;
        Vector2 LocationLastFramePlusOne;

        bool IsDrawingTrail;

        Texture2D fishTexture;

        public FishObject(FishDrop fishdrop)
        {
            // The sprite rectangle and origin come from the caught fish; the special drops below
            // swap in other regions of the same fish texture.
            this.DrawRect = fishdrop.fish.DrawRect;

            this.scale = SceneData.PixelScale;
            this.DrawOrigin = fishdrop.fish.HookedOrigin;

            if (fishdrop.specialdrop == SpecialDrop.Customization)
            {
                this.DrawRect = new Rectangle(188, 198, 13, 10);
                this.DrawOrigin = new Vector2(13, 5);
            }
            else if (fishdrop.specialdrop == SpecialDrop.FishMap)
            {
                this.DrawRect = new Rectangle(202, 88, 13, 10);
                this.DrawOrigin = new Vector2(13, 5);
            }
            else if (fishdrop.specialdrop == SpecialDrop.Journal)
            {
                this.DrawRect = new Rectangle(215, 37, 4, 3);
                this.DrawOrigin = new Vector2(2, 2);
            }

            this.IsActive = true;
            this.IsLerpingToExit = false;
            this.LerpSpeedMultiplier = 1;
            this.SetAlpha(0);
            this.IsDrawingTrail = false;
            this.ArcOffset = Vector2.Zero;
            // An X of -1 marks a trail slot with no recorded position, so DrawFishObject draws no
            // ghost copies until flight frames have been recorded.
            this.LocationLastFrame.X = -1;
            this.LocationLastFramePlusOne.X = -1;
            this.fishTexture = AssetContainer.FishTexture;
        }

        SpecialDrop LastspecialDrop;

        public void ReleaeFish(SpecialDrop _LastspecialDrop)
        {
            this.LastspecialDrop = _LastspecialDrop;

            this.IsLerpingToExit = true;
            // Switches from world space to screen space: the current world position becomes the
            // screen-space start, and vLocation is overwritten with it at the end of this method.
            // Any drop type not listed below, including None, flies to the journal.
            this.LerpStartPosition = RenderMath.TranslateWorldSpaceToScreenSpace(this.vLocation);
            this.LerpEndPosition = ShortCutButtonManager.JournalLocation;

            if (LastspecialDrop == SpecialDrop.Customization)
            {
                this.LerpEndPosition = ShortCutButtonManager.PalmPilotLocation;
            }
            else if (LastspecialDrop == SpecialDrop.FishMap)
            {
                this.LerpEndPosition = ShortCutButtonManager.FishMapLocation;
            }
            else if (LastspecialDrop == SpecialDrop.Pixona)
            {
                this.LerpEndPosition = ShortCutButtonManager.PixonaLocation;
            }
            else if (LastspecialDrop == SpecialDrop.TackleBox)
            {
                this.LerpEndPosition = ShortCutButtonManager.TackleBoxLocation;
            }
            else if (LastspecialDrop == SpecialDrop.Aquarium)
            {
                this.LerpEndPosition = ShortCutButtonManager.AquariumLocation;
            }
            else if (LastspecialDrop == SpecialDrop.ShopIcon)
            {
                this.LerpEndPosition = ShortCutButtonManager.ShopIconLocation;
            }
            else if (LastspecialDrop == SpecialDrop.Radar)
            {
                this.LerpEndPosition = ObjectiveSystem.ObjectiveIcon.ObjectiveIconManager.Location;
            }
            else if (LastspecialDrop == SpecialDrop.CustomizationIcon)
            {
                // CustomizationIcon uses the same palm pilot destination as Customization.
                this.LerpEndPosition = ShortCutButtonManager.PalmPilotLocation;
            }

            this.vLocation = this.LerpStartPosition;
            this.PositionInScreenSpaceAtStartOfLerp = this.vLocation;
        }

        public void UpdateFishObject(float DeltaTime)
        {
            // When this flag is set, the passed delta is replaced with
            // GameFlags.ReferencedDeltaTime.
            if (GameFlags.ForceUpdateFishObject == true)
            {
                DeltaTime = GameFlags.ReferencedDeltaTime;
            }

            this.UpdateColours(DeltaTime);

            if (this.IsActive)
            {
                if (this.IsLerpingToExit)
                {
                    float DegToRad = MathStuff.GetDegreesToRadians(-55);

                    // During flight the tilt is fixed at -55 degrees, scaled by the screen's
                    // upward ratio.
                    this.Rotation = DegToRad * Sengine.ScreenRatioUpwardsMultiplier.Y;


                    // With a multiplier of 1, the flight ends once the accumulated DeltaTime
                    // exceeds 1.
                    this.LerpTimer += DeltaTime * this.LerpSpeedMultiplier;

                    if (this.LerpTimer > 1)
                    {
                        this.IsActive = false;
                        ShortCutButtonManager.PopTheJournal = true;

                        // A Radar drop also forces the objective icon active when it arrives, and
                        // the drop is cleared so this happens only once.
                        if (this.LastspecialDrop == SpecialDrop.Radar)
                        {
                            this.LastspecialDrop = SpecialDrop.None;
                            ObjectiveSystem.ObjectiveIcon.ObjectiveIconManager.ForceActivateFromUnlock = true;
                        }

                        this.ArcOffset = Vector2.Zero;
                    }
                    else
                    {
                        float LerpTimer = this.LerpTimer;
                        // The sine arc peaks halfway: at t=0.5 the offset is -300, at t=0.25 about
                        // -212, and 0 at both ends, so the flight starts and lands on the straight
                        // line.
                        this.ArcOffset = new Vector2(0, (float)Math.Sin(LerpTimer * Math.PI) * -300f);
                    }

                    // Straight-line position between start and end; the arc is kept separate and
                    // applied only when drawing.
                    this.vLocation = this.LerpStartPosition + (this.LerpEndPosition - this.LerpStartPosition) * this.LerpTimer; ;

                    float StartUpperBackScaleDown = 0.9f;

                    // Over the last tenth of the flight the sprite shrinks linearly: at t=0.95 the
                    // scale is 0.05 * 10 = half of PixelScale, and at t=1 it is 0.
                    if (this.LerpTimer > StartUpperBackScaleDown)
                    {
                        this.scale = SceneData.PixelScale * ((1 - this.LerpTimer) * (1f / (1 - StartUpperBackScaleDown)));
                    }

                }
            }
        }

        public void DrawFishObject(Vector2 vlocationInWorldSpaceOfRod, Vector2 FishOffsetFromRod)
        {
            if (this.IsActive == true)
            {
                if (this.IsLerpingToExit == false)
                {
                    // Before release the fish follows the rod, so the caller must pass the rod
                    // position on every draw.
                    this.vLocation = vlocationInWorldSpaceOfRod + FishOffsetFromRod;
                    this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.FishTexture);

                }
                else
                {
                    // Ghosts at the previous two drawn positions use 0.4 and 0.2 of the current
                    // alpha; the second is drawn only once its slot is filled.
                    if (LocationLastFrame.X != -1)
                    {
                        Vector2 CurrentLocation = this.vLocation;

                        this.Draw(AssetContainer.pointspritebatch, this.fishTexture, this.LocationLastFrame, this.scale, this.Rotation, true, this.DrawRect, this.fAlpha * 0.4f, this.GetColour());

                        if (LocationLastFramePlusOne.X != -1)
                        {
                            this.Draw(AssetContainer.pointspritebatch, this.fishTexture, this.LocationLastFramePlusOne, this.scale, this.Rotation, true, this.DrawRect, this.fAlpha * 0.2f, this.GetColour());
                        }
                    }

                    // The history shifts after drawing, and the stored point includes ArcOffset
                    // because that is where the main sprite is drawn this frame.
                    this.LocationLastFramePlusOne = this.LocationLastFrame;
                    this.LocationLastFrame = this.vLocation + this.ArcOffset;

                    this.Draw(AssetContainer.pointspritebatch, this.fishTexture, this.ArcOffset);

                }
            }
        }

        
    }
}
