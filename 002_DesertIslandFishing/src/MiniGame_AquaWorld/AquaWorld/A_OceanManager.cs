/*
 * Builds the scrolling sea scenery for the AquaWorld mini-game. A_OceanManager owns fifty ocean
 * pieces and one WaterRipple, and TreeManager owns ten trees; each manager passes the per-frame
 * scroll amount to every child and forwards rotation changes. WaterRipple turns elapsed time into
 * ten staggered wave heights kept in a static array, so other code can read the latest values
 * without holding the instance. Updates advance the ripple and the scroll, and drawing only reads
 * the positions left by the last update.
 */
using SEngine;
using SEngine.Rendering;
using System;
using System.Collections.Generic;
namespace DesertIslandFishing.MiniGame_AquaWorld.AquaWorld
{
    class A_OceanManager
    {
        private const int NumberOfThings = 50;
        private List<A_OceanPiece> oceanpiece;
        WaterRipple water;
        public A_OceanManager()
        {
            oceanpiece = new List<A_OceanPiece>();
            for (int i = 0; i < NumberOfThings; i++)
            {
                A_OceanPiece p = new A_OceanPiece(i);
                oceanpiece.Add(p);
            }
            water = new WaterRipple();
        }
        public void UpdateOcean(float DeltaTime, float ScrollThisFrame)
        {
            water.UpdateWaterRipple(DeltaTime);
            for (int i = 0; i < NumberOfThings; i++)
            {
                oceanpiece[i].UpdateA_OceanPiece(ScrollThisFrame);
            }
        }
        public void DrawA_OceanManager(Microsoft.Xna.Framework.Vector2 Offset, float WaterHeight)
        {
            for (int i = 0; i < NumberOfThings; i++)
            {
                // Every piece gets the same shift, which is the camera offset moved down by
                // WaterHeight, so raising or lowering the water moves the whole sea together.
                oceanpiece[i].DrawA_OceanPiece(Offset + new Microsoft.Xna.Framework.Vector2(0, WaterHeight));
            }
        }
        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < NumberOfThings; i++)
            {
                oceanpiece[i].SetPositinsOnRotate(NumberOfThings);
            }
        }
    }
    class TreeManager
    {
        List<Tree> trees;
        public TreeManager()
        {
            trees = new List<Tree>();
            for (int i = 0; i < 10; i++)
            {
                Tree t = new Tree();
                t.SetUpTree();
                // Random.Next excludes its upper bound, so each tree starts at an X from 0 to
                // 1599; Y is left as SetUpTree set it.
                t.vLocation.X = Game1.Rnd.Next(0, 1600);
                trees.Add(t);
            }
        }
        public void UpdateTrees(float ScrollThisFrame)
        {
            for (int i = 0; i < trees.Count; i++)
            {
                trees[i].UpdatwTree(ScrollThisFrame);
            }
        }
        public void DrawTrees(float WaterHeight)
        {
            for (int i = 0; i < trees.Count; i++)
            {
                trees[i].DrawTree(WaterHeight);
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
    class WaterRipple
    {
        /// <summary>
        /// Static, so each new WaterRipple replaces the shared array and readers always see the
        /// values of the most recently constructed instance.
        /// </summary>
        public static float[] Offsets;
        private float[] Timers;
        private bool[] TimerDirections;
        float SinTime;
        float Speed;
        bool GoingBackwards;
        float TimerMultiplier;
        const int NumberOfThings = 10;
        public WaterRipple()
        {
            Speed = 1;
            SinTime = 0;
            Offsets = new float[NumberOfThings];
            Timers = new float[NumberOfThings];
            TimerDirections = new bool[NumberOfThings];
            for (int i = 0; i < NumberOfThings; i++)
            {
                Timers[i] = (float)i * 0.1f * (float)Math.PI;
            }
            GoingBackwards = false;
        }
        public void UpdateWaterRipple(float DeltaTime)
        { 
            SinTime += DeltaTime;
            if(SinTime >= 2)
            {
                SinTime -= 2;
                if(SinTime < 0)
                {
                    SinTime = 0;
                }
            }
            for (int i = 0; i < NumberOfThings; i++)
            {
                float Tr = SinTime;
                // Each index lags by 0.2 of the two-unit period. Wrapping past 2 and then folding
                // values above 1 back down (1.4 becomes 0.6) turns the phase into a triangle wave
                // between 0 and 1. Example: SinTime 1.9 and i 3 give 2.5, which wraps to 0.5 and
                // is not folded.
                Tr += i * 0.2f;
                if (Tr > 2f)
                {
                    Tr = Tr - 2;
                }
                if(Tr > 1f)
                {
                    Tr = Tr - 1f;
                    Tr = 1 - Tr;
                }
                Offsets[i] = SinCurves.GetEaseinAndOutCurveValue(Tr); 
            }
        }
    }
}
