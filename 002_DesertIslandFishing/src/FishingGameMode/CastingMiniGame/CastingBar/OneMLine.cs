/*
 * Represents one strip of the casting bar, drawn as a translucent rectangle with a narrower blue
 * perfect band at its centre and, once hit, a marker where it was hit. Each strip can be hit once:
 * by a touch drag crossing it (UpdateOneMLine) or by a controller sweep passing the middle of its
 * section (UpdateOneMLineForController). A hit stores in PercentageToPerfectCentre how far from
 * the perfect band it landed and colours the marker by that score. SetPositionsOnRotate has to run
 * before hits are tested, because it sets the strip's size and its place in the stack.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Runtime.Serialization.Formatters;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class OneMLine : GameObject
    {
        GameObject FingerMarker;

        /// <summary>
        /// Position in the stack, 0 at the bottom; layout places strip i at i chunk heights above
        /// the piece base.
        /// </summary>
        int HeightIndex;
        
        internal Vector2 VScale;

        /// <summary>
        /// Unscaled widths are kept so each orientation change rescales from the originals rather
        /// than from an already scaled value.
        /// </summary>
        float BaseWidth;
        float Width;

        bool Touched;

        /// <summary>
        /// Score from 0, inside the perfect band, to 1, at the strip's edge; untouched strips keep
        /// 1.
        /// </summary>
        internal float PercentageToPerfectCentre;

        GameObject perfect;
        Vector2 PerfectVScale;

        float BasePerfectW;
        float PerfectW;

        internal OneMLine(int Index, float _Width, float WidthOfPerfect)
            : base()               
        {
            this.HeightIndex = Index;

            this.Width = _Width;
            this.BaseWidth = this.Width;

            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToCentre();
            this.SetAlpha(0.65f);
            this.SetAllColours(ColourData.CastingBarGreen);

            this.Touched = false;

            this.FingerMarker = new GameObject();
            this.FingerMarker.DrawRect = Game1.WHitePixelRect;
            this.FingerMarker.SetDrawOriginToCentre();
            this.FingerMarker.SetAlpha(false, 1f, 1f, 0f);

            this.PercentageToPerfectCentre = 1f;

            this.perfect = new GameObject();
            this.perfect.DrawRect = Game1.WHitePixelRect;
            this.perfect.SetDrawOriginToCentre();
            this.perfect.SetAllColours(ColourData.CastingBarBluePerfect);
            this.perfect.SetAlpha(0.3f);

            this.PerfectW = WidthOfPerfect;
            this.BasePerfectW = this.PerfectW;
        }

        internal void SetNewColour(Vector3 ThisColour, Vector3 BlueBarColour)
        {
            this.SetAllColours(ThisColour);
            this.perfect.SetAllColours(BlueBarColour);
        }

        internal bool UpdateOneMLineForController(float PercentageThroughSweep, float StartPercent, float EndPercent, float DeltaTime, float XOffset)
        {
            bool HaveToIncrementTGT = false;

            if (Touched == false)
            {
                // Triggers once the sweep passes the middle of this piece's window; for example,
                // start 0.2 and end 0.4 trigger above 0.3.
                if (PercentageThroughSweep > StartPercent + ((EndPercent - StartPercent) * 0.5f))
                {
                    this.Touched = true;
                    this.FingerMarker.vLocation = new Vector2(this.vLocation.X + CastingBarPiecesManager.StartPoint.X + XOffset, 0);
                    HaveToIncrementTGT = true;

                    // The touch point and offset are both zero, so the score is the distance of
                    // vLocation.X from 0; after SetPositionsOnRotate has set X to 0, this gives a
                    // perfect hit.
                    this.GetPerfect(Vector2.Zero, Vector2.Zero);

                    this.SetTouched();
                }
            }

            this.GenericUpdates(DeltaTime);

            return HaveToIncrementTGT;
        }

        internal bool UpdateOneMLine(Player player, bool DragIsGo, Vector2 CurrentTouchPoint, Vector2 LastTouchPoint, float DeltaTime, Vector2 Offset)
        {
            bool HaveToIncrementTGT = false;

            if (Touched == false && DragIsGo == true)
            {
                // Screen Y grows downward, so this holds when the strip's Y lies between the
                // previous and current touch points of an upward drag.
                if (
                (this.vLocation.Y + Offset.Y <= LastTouchPoint.Y)
                &&
                (this.vLocation.Y + Offset.Y >= CurrentTouchPoint.Y)
                )
                {
                    float HalfW = this.VScale.X * 0.5f;

                    // The current point is tried before the previous one; the strip counts as hit
                    // if either point lies within half its drawn width of its centre.
                    if (CurrentTouchPoint.X >= this.vLocation.X + Offset.X - HalfW && CurrentTouchPoint.X <= this.vLocation.X + Offset.X + HalfW)
                    {
                        HaveToIncrementTGT = true;

                        this.Touched = true;
                        this.FingerMarker.vLocation = CurrentTouchPoint;

                        this.GetPerfect(CurrentTouchPoint, Offset);
                    }
                    else if (LastTouchPoint.X >= this.vLocation.X + Offset.X - HalfW && LastTouchPoint.X <= this.vLocation.X + Offset.X + HalfW)
                    {
                        HaveToIncrementTGT = true;

                        this.Touched = true;
                        this.FingerMarker.vLocation = LastTouchPoint;

                        this.GetPerfect(LastTouchPoint, Offset);
                    }
                }
            }

            if (HaveToIncrementTGT == true)
            {
                // The marker keeps the touch X but drops its Y, because DrwOneMLine supplies the
                // strip's own Y in the draw offset.
                this.FingerMarker.vLocation.Y = 0;
                HaveToIncrementTGT = true;

                this.SetTouched();
            }

            this.GenericUpdates(DeltaTime);

            return HaveToIncrementTGT;
        }

        void GenericUpdates(float DeltaTime)
        {
            if (this.Touched == true)
            {
                this.FingerMarker.UpdateColours(DeltaTime);
            }
        }

        void SetTouched()
        {
            this.SetAlpha(1f);
        }

        void GetPerfect(Vector2 TouchPoint, Vector2 Offset)
        {
            // Worked example: width 100, perfect 20, touch 30 from centre. 30 is not below 10, so
            // (30 - 10) / 40 = 0.5, and the marker colour blends halfway from yellow to red.
            this.PercentageToPerfectCentre = Math.Abs(TouchPoint.X - (this.vLocation.X + Offset.X));

            if (this.PercentageToPerfectCentre < PerfectW * 0.5f)
            {
                this.PercentageToPerfectCentre = 0;
                this.FingerMarker.SetAllColours(ColourData.PerfectLineBlue);
            }
            else
            {
                this.PercentageToPerfectCentre -= PerfectW * 0.5f;

                float WholeReference = 0.5f * (Width - PerfectW); //As there are two sides flanking the central one

                this.PercentageToPerfectCentre /= WholeReference;

                this.FingerMarker.SetAllColours(MathStuff.BlendVector3(ColourData.BadLineYellow, ColourData.BadLineRed, this.PercentageToPerfectCentre));
            }
        }

        internal void SetCastingAccuracy()
        {
        }

        internal void Close()
        {
            // Starts an alpha change on the strip itself only; the perfect band and the marker are
            // not touched here.
            this.SetAlpha(true, 0.5f, 1f, 0f);
        }

        internal void DrwOneMLine(Vector2 PositionOfBarBase, Vector2 WholeGameOffset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, WholeGameOffset + PositionOfBarBase, this.VScale);

            this.perfect.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, PositionOfBarBase + this.vLocation + WholeGameOffset, this.PerfectVScale);

            if (Touched == true)
            {
                this.FingerMarker.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, WholeGameOffset + new Vector2(0, PositionOfBarBase.Y + this.vLocation.Y));
            }
        }

        internal float GetTop()
        {
            // Top edge in piece coordinates: centre Y minus half the drawn height.
            return this.vLocation.Y - (this.VScale.Y * 0.5f);
        }

        internal void SetPositionsOnRotate(float HeightPerChunk)
        {
            this.Width = OrientationMath.GetScaleToMatchRotation(this.BaseWidth);
            this.PerfectW = OrientationMath.GetScaleToMatchRotation(this.BasePerfectW);

            bool IsLandscape = Orientation.IsLandscape;

            this.VScale = new Vector2(this.Width, HeightPerChunk);
            // Strips stack upward as negative Y: with chunk height 2, strip 3 sits at -6 before
            // the orientation multiplier.
            this.vLocation = new Vector2(0, (float)HeightIndex * (-HeightPerChunk));

            this.FingerMarker.scale = HeightPerChunk;

            // The perfect band is never drawn wider than the strip.
            this.PerfectVScale = new Vector2(Math.Min(PerfectW, this.Width), HeightPerChunk);

            // Portrait and landscape scale Y by different engine multipliers; in portrait the
            // marker scale also applies the upward multiplier to the already reduced height.
            if (!IsLandscape)
            {
                this.vLocation.Y = this.vLocation.Y * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                this.PerfectVScale.Y = this.PerfectVScale.Y * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                this.VScale.Y = this.VScale.Y * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                this.FingerMarker.scale = this.VScale.Y*Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                this.vLocation.Y = this.vLocation.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
                this.PerfectVScale.Y = this.PerfectVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
                this.VScale.Y = this.VScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
