

/*
 * Draws two black bars using a single white pixel tinted black and stretched to VScale. One bar
 * starts at the top-left corner; the other is anchored at the bottom-right corner. BlaclBarsExit
 * starts a timed exit in which the bar height shrinks linearly to zero, and ExitComplete reports
 * when that time has run out. SetPositionsOnRotate must run first to set the bar size. It also
 * writes the Y of the bottom bar's top edge into the caller's YBase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;

namespace DesertIslandFishing.StartScreen
{
    class BlackBars : SEngine.GameObject
    {
        Vector2 VScale;
        float ExitTime, OriginalExitTime, YScale;
        bool Exiting;

        public BlackBars()
        {
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0, 0, 0);
            Exiting = false;
        }
        public bool ExitComplete()
        {
            return Exiting && ExitTime <= 0;
        }
        public bool CanExit()
        {
            return Exiting;
        }
        public void BlaclBarsExit(float _ExitTime)
        {
            ExitTime = _ExitTime;
            OriginalExitTime = ExitTime;
            Exiting = true;
        }
        public void UpdateBlackBars(float DeltaTime)
        {
            // Position and origin are reset each update because DrawBlackBars leaves them at the
            // bottom-right corner.
            vLocation = Vector2.Zero;
            DrawOrigin = Vector2.Zero;
            UpdateColours(DeltaTime);
            if (Exiting)
            {
                ExitTime -= DeltaTime;
                if (ExitTime > 0)
                {
                    // Linear shrink, for example with a 2 s exit, after 1 s the height is 110 × (1
                    // / 2) = 55.
                    VScale.Y = YScale * (ExitTime / OriginalExitTime);
                }
                else
                {
                    VScale.Y = 0;
                }
            }
        }
        public void DrawBlackBars()
        {
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, VScale);
            vLocation = Sengine.ReferenceScreenRes;
            // An origin of (1, 1) on the one-pixel rect pins the pixel's far corner to the screen
            // corner, so the scaled bar extends up and left.
            DrawOrigin = Vector2.One;
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, VScale);
        }
        public void SetPositionsOnRotate(ref float YBase)
        {


            YScale = 110;
            VScale = new Vector2(1024, YScale);
            // With a bar height of 110 this gives 768 - 110 = 658.
            YBase = 768 - YScale;


        }

    }
}
