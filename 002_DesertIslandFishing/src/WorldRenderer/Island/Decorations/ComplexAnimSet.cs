/*
 * Describes one set of an animation: its frame count, starting source rectangle, whether it loops
 * with a loop count between min and max (1 and 5 by default), and the indices of the sets it can
 * link to. The two constructors differ only in AnimOffset, which the first leaves at zero; neither
 * sets SecondaryDec or SecondaryOffsets.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework; 
using SEngine;

namespace DesertIslandFishing.WorldRenderer.Island.Decorations
{
    class ComplexAnimSet
    {
        public int Frames;
        public bool WillLoop;
        /// <summary>
        /// Stores the caller's list itself, so later changes to that list show up here.
        /// </summary>
        public List<int> LinksToThese;
        public int MinLoops;
        public int MaxLoops;

        public Rectangle StartingRect;
        public int Index;
        public Vector2 AnimOffset;

        public Decoration SecondaryDec;
        /// <summary>
        /// Left null by both constructors until assigned from outside.
        /// </summary>
        public Vector2[] SecondaryOffsets; 

        public ComplexAnimSet(
            int _Frames,
            int _Index,
            Rectangle _StartingRect,            
            bool _WillLoop,
            List<int> _LinksToThese, 
            int _MinLoops = 1,
            int _MaxLoops = 5)
        {
            Frames = _Frames;
            WillLoop = _WillLoop;
            LinksToThese = _LinksToThese;
            MinLoops = _MinLoops;
            MaxLoops = _MaxLoops;

            StartingRect = _StartingRect;
            Index = _Index;
            // Zero offset for sets built without one.
            AnimOffset = new Vector2(0f, 0f);
        }

        public ComplexAnimSet(
          int _Frames,
          int _Index,
          Rectangle _StartingRect,
          bool _WillLoop,
          List<int> _LinksToThese,
          Vector2 _AnimOffset,
          int _MinLoops = 1,
          int _MaxLoops = 5)
        {
            Frames = _Frames;
            WillLoop = _WillLoop;
            LinksToThese = _LinksToThese;
            MinLoops = _MinLoops;
            MaxLoops = _MaxLoops;

            StartingRect = _StartingRect;
            Index = _Index;
            AnimOffset = _AnimOffset;
        }
    }
}
