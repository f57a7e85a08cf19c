/*
 * Holds shared static settings and state for the mini-game, plus the holes in its floors. ETData
 * keeps the two floor heights, the camera position that the character writes and the world reads,
 * and colour constants. HoleManager starts with one hole in each floor and adds more on a fixed
 * schedule as the scrolled distance grows. Each frame it clears the character's hole flags, and
 * every Hole then shifts left, wraps and tests for overlap. A Hole's width is zero until
 * SetPositionsOnRotate runs.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using SEngine;

namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
    class ETData
    {
        /// <summary>
        /// Y of the upper and lower floor lines that the character's feet land on; ETCharacter uses
        /// its own 768 target below these.
        /// </summary>
        internal static float FloorHeight = 400;
        internal static float DeeperFloorHeight = 600;

        /// <summary>
        /// Written by ETCharacter while walking, reset to 0 by ETGamePlayManager, and read each
        /// frame by ETWorldManager to compute the scroll.
        /// </summary>
        internal static Vector2 ETCameraPosition;
        internal static LerpHandler_Float CameraLerper;

        internal static Vector3 ETGreen = new Vector3(0.6941176f, 0.827451f, 0.254902f);
        internal static Vector3 BGBlue = new Vector3(0.1f, 0.1f, 0.2f);

        internal static void UpdateCamera(float DEltaTime)
        {

        }

    }

 

    class HoleManager
    {
        /// <summary>
        /// Index 0 is the first top hole and index 1 the first bottom hole; the placement schedule
        /// measures from these two.
        /// </summary>
        List<Hole> holes;

        /// <summary>
        /// Scroll distance since the round began; it only drives the placement schedule.
        /// </summary>
        float TotalDistanceMoved;


        /// <summary>
        /// Once true, wrapped holes get a random extra offset.
        /// </summary>
        Boolean AllowRandom;


        public HoleManager()
        {
            holes = new List<Hole>();
            Hole newhole = new Hole(false);
            newhole.vLocation.X = 1024;
            holes.Add(newhole);

            newhole = new Hole(true);
            newhole.vLocation.X = 512;
            holes.Add(newhole);

            AllowRandom = false;

        }

        public void UpdateHoleManager(float DistanceMoved, ETCharacter etcharacter)
        {
            // Cleared before the loop, so a flag is true only if some hole overlaps the character
            // this frame.
            etcharacter.IsOverTopHole = false;
            etcharacter.IsOverBottomHole = false;

            for (int i = 0; i < holes.Count; i++)
            {
                holes[i].UpdateHole(DistanceMoved, etcharacter, AllowRandom);
            }

            TotalDistanceMoved += DistanceMoved;

            // Schedule, at most one step per update. After 2048 pixels a third hole (top) goes at
            // holes[0].X + 1792, and on the next update a fourth (bottom) goes at holes[1].X +
            // 1792. After 3072 pixels a top and bottom pair is added at +1536 each and random
            // wrapping starts. With six holes, no branch matches again.
            if (TotalDistanceMoved > 2048 && holes.Count == 2)
            {
                Hole newhole = new Hole(false);
                newhole.vLocation.X = holes[0].vLocation.X + 1024 + 512 + 256;
                holes.Add(newhole);
                // Gives the new hole its width, which wrapping and the overlap test use.
                SetPositionsOnRotate();
            }

            else if (TotalDistanceMoved > 2048 && holes.Count == 3)
            {
                Hole newhole = new Hole(true);
                newhole.vLocation.X = holes[1].vLocation.X - 256 + 2048;
                holes.Add(newhole);
                SetPositionsOnRotate();
            }

            else if (TotalDistanceMoved > 3072 && holes.Count == 4)
            {


                Hole newhole = new Hole(false);
                newhole.vLocation.X = holes[0].vLocation.X + 1024 + 512;
                holes.Add(newhole);

                newhole = new Hole(true);
                newhole.vLocation.X = holes[1].vLocation.X - 512 + 2048;
                holes.Add(newhole);
                SetPositionsOnRotate();
                AllowRandom = true;
            }
        }

        public void DraHoldManager(Vector2 Offset)
        {
            for (int i = 0; i < holes.Count; i++)
            {
                holes[i].DrawHold(Offset);

            }

        }

        public void SetPositionsOnRotate()
        {

            for (int i = 0; i < holes.Count; i++)
            {
                holes[i].SetPositionsOnRotate();
            }
        }

    }

    class Hole : GameObject
    {

        Vector2 VSCale;

        Boolean IsDeepFloor;

        public Hole(Boolean _IsDeepFloor)
        {
            IsDeepFloor = _IsDeepFloor;

            DrawRect = Game1.WHitePixelRect;


            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);


            vLocation.Y = ETData.FloorHeight;
            vLocation.X = 512;

            SetAllColours(ETData.BGBlue);

            if (IsDeepFloor == true)
            {
                vLocation.Y = ETData.DeeperFloorHeight;
            }

        }
        public void UpdateHole(float DistanceMoved, ETCharacter etcharacter, Boolean AllowRandom)
        {
            vLocation.X -= DistanceMoved;

            // Wrapping adds 1024 plus the hole width, and up to 511 more when AllowRandom is set.
            // For example, a hole of width 100 reaching X -3 reappears at 1121 before any random
            // extra.
            if (vLocation.X < 0)
            {
                vLocation.X += 1024 + VSCale.X;

                if (AllowRandom)
                {
                    vLocation.X += Game1.Rnd.Next(0, 512);
                }
            }

            // The character is over the hole when its X plus 15% of its width is left of the
            // hole's X, and its X minus half its width is right of X minus the hole width. With
            // ETSize.X 24 and a hole of width 100 at X 500, this holds for character X between 412
            // and 496.4.
            if((etcharacter.vLocation.X + (etcharacter.ETSize.X * 0.15f) < vLocation.X && etcharacter.vLocation.X - (etcharacter.ETSize.X * 0.5f) > vLocation.X - VSCale.X))
            {
                if (IsDeepFloor)
                {
                    etcharacter.IsOverBottomHole = true;
                }
                else
                {
                    etcharacter.IsOverTopHole = true;

                }
            }

        }

        public void DrawHold(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
        }

        public void SetPositionsOnRotate()
        {

            // Hole size used for drawing, wrapping and the overlap test.
            VSCale = new Vector2(100, 50);
        }

    }
}
