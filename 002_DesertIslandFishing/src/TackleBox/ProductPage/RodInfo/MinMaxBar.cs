/*
 * Draws a depth range as a bar. MinMaxBar holds one Segment per depth step and, for a rod, a
 * StarBar showing how far the purchased line length reaches past the rod's minimum. Only the
 * StarBar is drawn here. Segments are coloured and laid out left to right, each passing the
 * running X on through a ref argument. SetPositionsOnRotate must run before drawing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using DesertIslandFishing.LevelUp.LevelUpBar;
using SEngine;
namespace DesertIslandFishing.TackleBox.ProductPage.RodInfo
{
    class MinMaxBar
    {
        List<Segment> segments;
        Vector2 TopPos;
        StarBar starbar;

        bool IsFishDetailView;

        bool SkipDraw;

        public MinMaxBar(Player player ,Rods.RodType rod, int startingDepth,int Min, int Max,int CurrentltPurchased, int Level)
        {
            this.segments = new List<Segment>();

            // Builds one segment per depth from startingDepth up to Max - 1, so 5 to 30 gives 25
            // segments. Depths up to Min count as auto-unlocked. The purchased flag is the same
            // for every segment: true when the purchased length does not exceed Max.
            for (int i = startingDepth; i < Max; i++)
            {
                Segment s = new Segment(i <= Min, CurrentltPurchased <= Max);
                this.segments.Add(s);
            }
           
            this.SkipDraw = false;

            // A starting depth above 1000 hides the whole bar.
            if (startingDepth > 1000)
            {
                SkipDraw = true;
            }


            // The star bar counts from Min: Min 10, Max 30 and purchased 18 give 20 steps with 8
            // filled.
            this.starbar = new StarBar(Max-Min,CurrentltPurchased-Min,true);
        }

        /// <summary>
        /// The fish-detail form builds grey segments from Min to Max - 1 and no star bar, so
        /// DrawMinMaxBar then draws nothing.
        /// </summary>
        public MinMaxBar( int Min, int Max )
        {
            this.IsFishDetailView = true;
            this.segments = new List<Segment>();

            for (int i = Min; i < Max; i++)
            {
                Segment s = new Segment(false, false);
                this.segments.Add(s);
            }

           this.SkipDraw = false;

            if (Min > 1000)
            {
                SkipDraw = true;
            }
        }

        public void UpdateMinMaxBar() 
        {
        
        }

        public void DrawMinMaxBar(Vector2 Offset) 
        {
            if (this.SkipDraw)
            {
                return;
            }
            if (this.starbar != null)
            {
                this.starbar.DrawStarBar(Offset + this.TopPos);
            }
        }

        public void SetPositionsOnRotate() 
        {
            this.TopPos = Vector2.Zero;
            float xPos = 0;
            for (int i = 0; i < this.segments.Count; i++)
            {
                this.segments[i].SetPositionsOnRotate(ref xPos);
            }

            if (this.starbar != null)
            {
                this.starbar.SetPositionsOnROtate();
            }

        }

        
    }


    class Segment : GameObject
    {
        GameObject Frames;
        bool IsPurchased;
        public Segment(bool IsAutoUnlocked, bool IsPurchased_autoTakesPrecident) 
        {
            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToCentre();


           
            Frames = new GameObject();
            Frames.DrawRect = Game1.WHitePixelRect;
            Frames.SetDrawOriginToCentre();

            // Auto-unlocked takes precedence over purchased; a segment that is neither is grey.
            if (IsAutoUnlocked)
            {
                this.SetAllColours(0.3f, 0.3F, 0.6f);
            }
            else if (IsPurchased_autoTakesPrecident)
            {
                this.IsPurchased = true;
                this.SetAllColours(0.3f, 0.6f, 0);
            }
            else
            {
                this.SetAllColours(0.3f, 0.3F, 0.3f);
            }

            this.Frames.SetAllColours(0.1f, 0.1f, 0.1f);
        }



        public void UpdateSegment() 
        {
        }

        /// <summary>
        /// The frame is drawn first, so it sits behind the segment.
        /// </summary>
        public void DrawSegment(Vector2 Offset) 
        {
            this.Frames.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset+this.vLocation);
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }

        public void SetPositionsOnRotate(ref float XPos)
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(6,false);
            this.Frames.scale = OrientationMath.GetScaleToMatchRotation(8,false);
            this.vLocation.X = XPos;

            if (Orientation.IsLandscape)
            {
                this.scale *= FlagSettings.ScaleFactorForSteam;
                this.Frames.scale *= FlagSettings.ScaleFactorForSteam;
                this.vLocation *= FlagSettings.ScaleFactorForSteam;
            }


            // Both sprites are one white pixel, so their scales are their widths. The next segment
            // starts one segment width plus half the border's extra width further on: widths 6 and
            // 8 give 6 + 1 = 7.
            float framesWdith = Frames.scale;
            float segmentWidth = this.scale;

            XPos += segmentWidth + ( (framesWdith - segmentWidth) * 0.5f );
        }
    }
}
