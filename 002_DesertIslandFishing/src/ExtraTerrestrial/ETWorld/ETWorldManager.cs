/*
 * Builds and scrolls the scenery: an upper and a lower floor band, a repeating row of trees, and
 * the holes from HoleManager. Each update takes the change in ETData.ETCameraPosition.X since the
 * last update as the scroll distance. It moves the trees and holes left by that amount and lets
 * the holes flag whether the character is over one. The floors stay fixed on screen. Floors and
 * trees are a white pixel stretched by a scale vector that SetPositionsOnRotate sets, so that call
 * must run before drawing.
 */
using System;
using System.Collections.Generic;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SEngine;
namespace DesertIslandFishing.ExtraTerrestrial.ETWorld
{
    class ETFloor : GameObject
    {

        /// <summary>
        /// Stretch applied to the white pixel; zero until SetPositionsOnRotate sets it to 1000 by
        /// 50.
        /// </summary>
        Vector2 VSCale;

        Boolean IsDeepFloor;

        public ETFloor(Boolean _IsDeepFloor)
        {
            IsDeepFloor = _IsDeepFloor;


            DrawRect = Game1.WHitePixelRect;


            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);


            vLocation.Y = ETData.FloorHeight;
            vLocation.X = 512;

            SetAllColours(0.7882353f,0.8f, 0.2352941f);

            // The lower floor sits at DeeperFloorHeight and uses the same colour scaled by 0.6,
            // which makes it darker.
            if (IsDeepFloor == true)
            {
                vLocation.Y = ETData.DeeperFloorHeight;
                SetAllColours(new Vector3(0.7882353f, 0.8f, 0.2352941f) * 0.6f);
            }

        }


        public void DrawETFloor(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
        }

        public void SetPositionsOnRotate()
        {

            VSCale = new Vector2(1000, 50);
        }

    }

    class ETTree : GameObject
    {

        Vector2 VSCale;

        /// <summary>
        /// Places this tree 30 to 129 pixels after Xpos and writes the new X back, so successive
        /// constructions lay trees out from left to right.
        /// </summary>
        public ETTree(ref float Xpos)
        {
            DrawRect = Game1.WHitePixelRect;


            vLocation.Y = ETData.FloorHeight;
            vLocation.X = Xpos + Game1.Rnd.Next(30, 130);

            Xpos = vLocation.X;
            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);

            SetAllColours(0.28235295f, 0.23137255f, 0.047058824f);

        }

        public void UpdateETTree(float CameraMovementThisFrame)
        {
            vLocation.X -= CameraMovementThisFrame;

            // Trees live on a strip 2048 wide: a tree pushed past the left edge reappears 2048
            // further right, so the same trees repeat as the camera advances.
            if (vLocation.X < 0)
            {
                vLocation.X += 2048;
            }
        }
        public void DrawETTree(Vector2 Offset)
        {

            if (vLocation.X > 0)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
            }
        }


        public void SetPositionsOnRotate()
        {
            // Width 40 and height FloorHeight - 20, which is 380 with the default floor height.
            VSCale = new Vector2(40, ETData.FloorHeight - 20);

        }
    }

    class ETTreeManager
    {
        List<ETTree> trees;


        public ETTreeManager()
        {
            trees = new List<ETTree>();

            Boolean RunLoop = true;

            float XPos = 0;
            // Keeps adding trees until one lands past X 2048, and that last tree is discarded.
            // With gaps of 30 to 129 pixels, this keeps between 15 and 68 trees.
            while (RunLoop == true)
            {
                ETTree newtree = new ETTree(ref XPos);
                if (XPos > 2048)
                {
                    RunLoop = false;
                }
                else
                {
                    trees.Add(newtree);
                }
            }
        }

        public void UpdateETTreeManager(float XMovedThisFrame)
        {
            for (int i = 0; i < trees.Count; i++)
            {
                trees[i].UpdateETTree(XMovedThisFrame);

            }
        }
        public void DrawETTreeManager(Vector2 Offset)
        {
            for (int i = 0; i < trees.Count; i++)
            {
                trees[i].DrawETTree(Offset);

            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < trees.Count; i++)
            {
                trees[i].SetPositionsOnRotate();

            }
        }
    }
    class ETWorldManager
    {
        ETFloor floor, deepfloor;

        /// <summary>
        /// Camera position at the previous update, first taken from the camera when the world is
        /// built.
        /// </summary>
        Vector2 LastX;

        ETTreeManager ettreemanager;

        /// <summary>
        /// Camera X change in the latest update; ProjectileManager reads it after this update.
        /// </summary>
        public float DistanceMoved;

        HoleManager holemanaer;

        public ETWorldManager()
        {
            ettreemanager = new ETTreeManager();
            floor = new ETFloor(false);
            deepfloor = new ETFloor(true);

            LastX = ETData.ETCameraPosition;

            holemanaer = new HoleManager();

        }

        public void UpdateETWorldManager(ETCharacter etcharacter)
        {
            // The character's update earlier in the frame has already moved the camera, so this is
            // this frame's scroll.
            DistanceMoved = ETData.ETCameraPosition.X - LastX.X;


            // Holes run first: they clear and then set the character's hole flags, which the
            // character reads on its next update.
            holemanaer.UpdateHoleManager(DistanceMoved, etcharacter);
            ettreemanager.UpdateETTreeManager(DistanceMoved);

            LastX = ETData.ETCameraPosition;
        }
        public void DrawETWorldManager(Vector2 Offset)
        {
            // Holes are drawn after the floors so they cover them in ETData.BGBlue.
            floor.DrawETFloor(Offset);
            deepfloor.DrawETFloor(Offset);
            ettreemanager.DrawETTreeManager(Offset);

            holemanaer.DraHoldManager(Offset);
        }

        public void SetPositionsOnRotate()
        {
            floor.SetPositionsOnRotate();
            deepfloor.SetPositionsOnRotate();
            ettreemanager.SetPositionsOnRotate();
            holemanaer.SetPositionsOnRotate();
        }
    }
}
