/*
 * Builds the casting bar as a column of chunks, one per slice of line between the hero's starting
 * depth and the full line length, and passes touch or controller points to every chunk each frame.
 * Whenever a chunk reports true, each chunk's accuracy and target depth are summed into Depth and
 * CurrentAccuracy, which CastingMiniGameManager reads when the cast is released. The controller
 * path turns a percentage up the bar into a synthetic touch point and reuses the touch update.
 * StartPoint and Widest are static, so they are shared by every instance and read by the cast
 * manager and the bar sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using DesertIslandFishing.CastingMiniGame.CastingBar;
using DesertIslandFishing.Tutorials;

using SEngine;
using DesertIslandFishing.CastingMiniGame;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.TutorialHelper;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class CastingBarPiecesManager
    {
        List<CastingBarPiece> castingBarChunks;
        public int Depth;
        public int StartingDepth;
        public float CurrentAccuracy;
        /// <summary>
        /// Screen point at the vertical middle of the bottom chunk. It is set in
        /// SetPositionsOnRotate and used as the origin for drag offsets, controller points and
        /// drawing the sides.
        /// </summary>
        internal static Vector2 StartPoint;
        CastingBarSides castingbaredges;
        /// <summary>
        /// Largest width returned for any chunk index while building. It sizes the bar sides.
        /// </summary>
        internal static int Widest;

        /// <summary>
        /// Each chunk's share of the 0 to 1 controller range.
        /// </summary>
        float PercentPerChunkForController;
        public Vector2 CurrentControllerLocation;
        Vector2 LastFrameLocation;
        /// <summary>
        /// Pixel distance from StartPoint up to the top of the last chunk; a controller percentage
        /// of 1 maps to that top.
        /// </summary>
        float FullHeight;

        TutorialCastRenderer tutorialHint;
        public CastingBarPiecesManager(Player player)
        {
            LastFrameLocation = new Vector2(-1, -1);
            this.castingBarChunks = new List<CastingBarPiece>();
            // the long way to do it, but keeps it seperate for easy changing
            int CurrentDistance = player.GetLineLenthForCurrentHero(true,player);
            StartingDepth = player.GetStartingLineDepthCurrentHero();
            int EndDistance = StartingDepth;
            int PassedDistance = CurrentDistance;
            int ChunkIndex = 0;

            int PerChunk = player.herocontainer.GetSelectedHeroLinMetersPerSet(player);
            Widest = 0;
            int Total = 0;
            // For example, a 55 m line, a 10 m start and 20 m per chunk make chunks of 20, 20
            // and 5 m; the last is not full.
            while (PassedDistance > StartingDepth)
            {
                if(player.herocontainer.GetSelectedHeroLinWidth(ChunkIndex, player) > Widest)
                {
                    Widest = player.herocontainer.GetSelectedHeroLinWidth(ChunkIndex, player);
                }
                bool FullChunk = false;
                int RemovedDistance = PassedDistance - StartingDepth;
                if (RemovedDistance >= PerChunk)
                {
                    RemovedDistance = PerChunk;
                    Total += PerChunk;
                    FullChunk = true;
                }
                else
                {
                    Total += RemovedDistance;
                }

                // Widths are sampled as a fraction of the line length plus one chunk. In the 55 m
                // example, the first chunk's top uses 20/75 and its bottom 40/75, and the chunks
                // end at depths 30, 50 and 55.
                float WidthPercentage = (float)Total / (float)(CurrentDistance + PerChunk);
                int TopWidth = player.herocontainer.GetSelectedHeroLinWidth(WidthPercentage,player);
                int BottomWidth = player.herocontainer.GetSelectedHeroLinWidth(((float)(Total + PerChunk) / (float)(CurrentDistance + PerChunk)),player);
                castingBarChunks.Add(new CastingBarPiece( RemovedDistance,TopWidth, BottomWidth , PerChunk,player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetSelectedHeroPerfectWidth(player),Total + StartingDepth,FullChunk, CurrentDistance));
                ChunkIndex++;
                // Subtracting a full chunk each pass ends the loop once no line is left beyond the
                // starting depth. A line no longer than the starting depth builds no chunks.
                PassedDistance -= PerChunk;
            }
            Depth = StartingDepth;

            castingbaredges = new CastingBarSides(Widest);

            // With three chunks each gets a third, so chunk 1 covers 0.333 to 0.667 of the
            // controller range.
            PercentPerChunkForController = 1 / (float)(castingBarChunks.Count);
            for(int CastingChunkIndex = 0; CastingChunkIndex < castingBarChunks.Count; CastingChunkIndex++)
            {
                castingBarChunks[CastingChunkIndex].SetStartPercentForController(PercentPerChunkForController * (CastingChunkIndex), PercentPerChunkForController * (CastingChunkIndex + 1));
            }
            if (TutorialType.TeachShallowCast == TutorialManager.activeTutorial || TutorialType.ShowFishMap == TutorialManager.activeTutorial)
            {
                tutorialHint = new TutorialCastRenderer();
            }

        }
        /// <summary>
        /// Recomputes from scratch: Depth becomes the starting depth plus every chunk's TGTDepth.
        /// Accuracy is 1 minus the summed ThisAccuracy over the summed FullAccuracy, so sums of 2
        /// and 8 give 0.75.
        /// </summary>
        public float GetCastingAccuracy()
        {
            CurrentAccuracy = 0;
            float Total = 0;
            Depth = StartingDepth;
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                castingBarChunks[I].SetCastingAccuracy();
                CurrentAccuracy += castingBarChunks[I].ThisAccuracy;
                Total += castingBarChunks[I].FullAccuracy;
                Depth += castingBarChunks[I].TGTDepth;
            }
            CurrentAccuracy = 1 - (CurrentAccuracy/Total);
            return CurrentAccuracy;
        }
        /// <summary>
        /// Controller input moves a virtual finger: X = StartPoint.X + XPrecision, and Y rises by
        /// PercentageThrough * FullHeight. With StartPoint (512,700), FullHeight 100, 0.5 and 20,
        /// the point is (532,650). The point is written into the touch input so touch-driven code
        /// sees it, and it is kept as next frame's previous point.
        /// </summary>
        public void UpdateCastingBarPiecesManagerForController(float PercentageThrough,float XPrecision, float DeltaTime, Player player)
        {
            for(int CastingChunkIndex = 0; CastingChunkIndex < castingBarChunks.Count; CastingChunkIndex++)
            {
                castingBarChunks[CastingChunkIndex].UpdateCastingBarFromController(PercentageThrough, XPrecision, DeltaTime,ref CurrentControllerLocation);
            }
            Vector2 CurrentTouchPoint = new Vector2(StartPoint.X + XPrecision, StartPoint.Y - (PercentageThrough * FullHeight));
            UpdateCastingBarPiecesManager(player, true, CurrentTouchPoint, LastFrameLocation, DeltaTime);
            this.CurrentControllerLocation = CurrentTouchPoint;
            player.player.touchinput.TouchLocation = this.CurrentControllerLocation;
            LastFrameLocation = CurrentTouchPoint ;
        }
        public void UpdateCastingFTutorial()
        {
            if(tutorialHint != null)
            {
                tutorialHint.UpdateTutorialCastingRenderer();
            }
        }
        public void UpdateAFterGame(float DeltaTime)
        {
            castingbaredges.UpdateCastingBarSides(DeltaTime);
        }
        public void UpdateCastingBarPiecesManager(Player player,bool DragIsGo, Vector2 CurrentTouchPoint, Vector2 LastTouchPoint,float DeltaTime)
        {
            // Despite its name, the flag is true when at least one chunk returns true, which is
            // enough to refresh the totals.
            bool AllComplete = false;
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                AllComplete |= castingBarChunks[I].UpdateCastingBarPiece(player, DragIsGo, CurrentTouchPoint, LastTouchPoint, DeltaTime);
            }
            if(AllComplete == true)
            {
                GetCastingAccuracy();
            }
        }
        public void SetNewColour(Vector3 ThisColour, Vector3 BlueBarColour)
        {
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                castingBarChunks[I].SetNewColour(ThisColour,BlueBarColour);
            }
        }

        public void Close()
        {
            castingbaredges.Close();
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                castingBarChunks[I].Close();
            }
        }

        public void DrawCastingBarPiecesManager(Vector2 DrawOffsetForGame)
        {
            if(tutorialHint != null)
            {
                tutorialHint.DrawTutorialCastRenderer(CastingBarPiecesManager.StartPoint + DrawOffsetForGame);
            }
            // Chunks draw in two passes so each chunk's post-draw layer sits above every chunk's
            // base layer. The sides and the tutorial overlay come last.
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                castingBarChunks[I].DrawCastingBarPiece(DrawOffsetForGame);
            }
            for (int I = 0; I < castingBarChunks.Count; I++)
            {
                castingBarChunks[I].PostDrawCastingBarPiece(DrawOffsetForGame);
            }
            castingbaredges.DrawCastingBarSides(CastingBarPiecesManager.StartPoint + DrawOffsetForGame);

            if (tutorialHint != null)
            {
                tutorialHint.PostDrawTutorialCastRenderer(CastingBarPiecesManager.StartPoint + DrawOffsetForGame);
            }
        }

        public void SetPositionsOnRotate()
        {
            float PerChunkHeight = 20;
            float PerChunkPadding = 4;
            if (Orientation.IsLandscape == true)
            {
                PerChunkHeight = 30;
                PerChunkPadding = 3;
            }
            else
            {
                PerChunkHeight *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                PerChunkPadding *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

                PerChunkPadding = 0;
            }
            for(int I = 0; I < castingBarChunks.Count; I++)
            {
                if (Orientation.IsLandscape == true)
                {
                    castingBarChunks[I].Location = new Vector2(512, 700 + ((PerChunkHeight + PerChunkPadding) * (-I))*Sengine.ScreenRatioUpwardsMultiplier.Y);
                }
                else
                {
                    castingBarChunks[I].Location = new Vector2(512, 700 + ((PerChunkHeight + PerChunkPadding) * (-I)) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
                }
                castingBarChunks[I].SetHeightPerChunk(PerChunkHeight);
                castingBarChunks[I].SetPositionsOnRotate();
            }
            // for drawing the mouse point in the correct place or it will draw from the middle
            StartPoint = castingBarChunks[0].Location;
            StartPoint.Y += castingBarChunks[0].GetEntryHeight() * 0.5f;


            // FullHeight runs from the half-height StartPoint to the top of the last chunk.
            float NewFullHeight = StartPoint.Y - castingBarChunks[castingBarChunks.Count - 1].GetTop();
            FullHeight = NewFullHeight;
            castingbaredges.SetPositionsOnROtate(NewFullHeight);
            LastFrameLocation = StartPoint;

            if(tutorialHint != null)
            {
                float Top = castingBarChunks[castingBarChunks.Count - 1].Location.Y;
                float Bottom = castingBarChunks[0].Location.Y;
                // Tutorial padding is half the span from the first chunk to the last plus half the
                // step from the first chunk to the second.
                float FirstChunkPadding = (Top - Bottom) * 0.5f;

                Top = castingBarChunks[1].Location.Y;
                FirstChunkPadding += (Top - Bottom) * 0.5f;
                tutorialHint.SetPositionsOnRotate(FirstChunkPadding);
            }
        }


    }
}
