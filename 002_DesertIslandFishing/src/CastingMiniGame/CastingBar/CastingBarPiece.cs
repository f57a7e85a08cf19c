/*
 * Builds one section of the casting bar as a vertical stack of OneMLine strips and passes updates,
 * drawing, colouring, closing and layout on to each strip. The constructor makes Height strips
 * whose widths move from StartWidth toward EndWidth along a curve. It also adds a
 * ChunkDepthDisplay labelled with the set's top depth, clamped to MaxDepth. In touch play,
 * UpdateCastingBarPiece counts newly crossed strips into TGTDepth and rebuilds ThisAccuracy; in
 * controller play, SetStartPercentForController fixes the sweep window that
 * UpdateCastingBarFromController tests against. SetHeightPerChunk followed by SetPositionsOnRotate
 * lays out the strips and puts the depth marker at the top of the piece.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Runtime.Serialization.Formatters;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar;

namespace DesertIslandFishing.CastingMiniGame.CastingBar
{
    class CastingBarPiece
    {
        List<OneMLine> onemlines;

        internal Vector2 Location;

        internal int TGTDepth;
        int MetersPerSet;

        float HeightPerChunk;

        internal float FullAccuracy;
        internal float ThisAccuracy;
        
        ChunkDepthDisplay ChunkDepth;

        /// <summary>
        /// The part of the controller sweep window this piece covers, set by
        /// SetStartPercentForController.
        /// </summary>
        float StartPercent;
        float EndPercent;

        internal CastingBarPiece(int Height, float StartWidth, float EndWidth, int _MetersPerSet, float PerfectWidth, int DepthAtTopOfThisSet, bool IsFullSet, int MaxDepth)
        {
            this.MetersPerSet = _MetersPerSet;
            // Starting chunk height is 20 divided by meters per set, for example 20 / 4 = 5;
            // SetHeightPerChunk replaces it before layout.
            this.HeightPerChunk = 20f / this.MetersPerSet;
                                    
            this.onemlines = new List<OneMLine>();

            for (int i = 0; i < Height; i++)
            {
               // The fraction i/Height runs from 0 up to (Height-1)/Height and never reaches 1, so
               // with Height 4 the curve is sampled at 0, 0.25, 0.5 and 0.75.
               float Diff = (EndWidth - StartWidth) * SinCurves.GetEaseinAndOutCurveValue((float)i/(float)Height);

                 this.onemlines.Add(new OneMLine(i, StartWidth + Diff, PerfectWidth));
            }

            TGTDepth = 0;

            // Every strip starts with PercentageToPerfectCentre of 1, so the strip count is the
            // accuracy sum of an untouched piece; a sum of 0 means every strip was hit in its
            // perfect band.
            FullAccuracy = this.onemlines.Count;

            ChunkDepth = new ChunkDepthDisplay(Math.Min(MaxDepth, DepthAtTopOfThisSet));
          }

        internal void SetStartPercentForController(float _StartPercent, float _EndPercent)
        {
            this.StartPercent = _StartPercent;
            this.EndPercent = _EndPercent;
        }

        internal void SetNewColour(Vector3 ThisColour, Vector3 BlueBarColour)
        {
            for (int i = 0; i < this.onemlines.Count; i++)
            {
                this.onemlines[i].SetNewColour(ThisColour, BlueBarColour);
            }
        }

        /// <summary>
        /// Every strip tests the same window, so all strips that trigger do so on the same frame,
        /// and the dot takes the location of the last one in the list. This path neither adds to
        /// TGTDepth nor recomputes ThisAccuracy.
        /// </summary>
        internal void UpdateCastingBarFromController(float CurrentPercentage, float XOffset, float DeltaTime, ref Vector2 TouchDotLocation)
        {
            for (int i = 0; i < this.onemlines.Count; i++)
            {
                if (this.onemlines[i].UpdateOneMLineForController(CurrentPercentage, this.StartPercent, this.EndPercent, DeltaTime, XOffset))
                {
                    TouchDotLocation = this.onemlines[i].vLocation;
                }
            }
        }

        /// <summary>
        /// Returns true when at least one strip was crossed this frame; each such strip adds one to
        /// TGTDepth, and accuracy is recomputed only on those frames.
        /// </summary>
        internal bool UpdateCastingBarPiece(Player player, bool DragIsGo, Vector2 CurrentTouchPoint, Vector2 LastTouchPoint, float DeltaTime)
        {
            bool ReturnResult = false;

            for (int i = 0; i < this.onemlines.Count; i++)
            {
                if (this.onemlines[i].UpdateOneMLine(player, DragIsGo, CurrentTouchPoint, LastTouchPoint, DeltaTime, this.Location))
                {
                    this.TGTDepth += 1;
                    ReturnResult = true;
                }
            }

            if (ReturnResult == true)
            {
                this.SetCastingAccuracy();
            }

            this.ChunkDepth.UpdadeChunkDepth();

            return ReturnResult;
        }

        /// <summary>
        /// Reads the first strip's VScale height, which SetPositionsOnRotate sets, so the piece
        /// needs at least one strip.
        /// </summary>
        internal float GetEntryHeight()
        {
            return this.onemlines[0].VScale.Y;
        }

        internal void SetCastingAccuracy()
        {
            // Sums the per-strip scores: each is 0 for a hit inside the perfect band and up to 1
            // for a hit at the strip's edge or for a strip left untouched.
            this.ThisAccuracy = 0;

            for (int i = 0; i < this.onemlines.Count; i++)
            {
                this.ThisAccuracy += this.onemlines[i].PercentageToPerfectCentre;
            }
        }

        /// <summary>
        /// Screen Y of the top edge of the highest strip: the piece location plus the last strip's
        /// centre, minus half its height, since strips stack upward with negative Y.
        /// </summary>
        internal float GetTop()
        {
            return this.Location.Y + this.onemlines[this.onemlines.Count - 1].vLocation.Y - (this.onemlines[this.onemlines.Count - 1].VScale.Y * 0.5f);
        }

        internal void Close()
        {
            for (int i = 0; i < this.onemlines.Count; i++)
            {
                this.onemlines[i].Close();
            }
        }

        internal void DrawCastingBarPiece(Vector2 DrawOffsetForGame)
        {
            for (int i = 0; i < this.onemlines.Count; i++)
            {
                this.onemlines[i].DrwOneMLine(this.Location, DrawOffsetForGame);
            }
        }

        internal void PostDrawCastingBarPiece(Vector2 DrawOffsetForGame)
        {
            this.ChunkDepth.DrawChunkDepthDisplay(this.Location + DrawOffsetForGame);
        }
        
        /// <summary>
        /// Must be followed by SetPositionsOnRotate, which is where the new height reaches the
        /// strips.
        /// </summary>
        internal void SetHeightPerChunk(float FullHeight)
        {
            this.HeightPerChunk = FullHeight / this.MetersPerSet;          
        }

        internal void SetPositionsOnRotate()
        {
            for (int i = 0; i < this.onemlines.Count; i++)
            {
                this.onemlines[i].SetPositionsOnRotate(this.HeightPerChunk);                
            }

            // The last strip is the highest, so its top edge is where the depth marker sits.
            float Y = this.onemlines[this.onemlines.Count - 1].GetTop();

            this.ChunkDepth.SetPositionsOnRotate(Y);
        }
    }
}
