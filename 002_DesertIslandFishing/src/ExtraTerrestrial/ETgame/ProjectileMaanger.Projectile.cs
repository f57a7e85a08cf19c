/*
 * Draws a green bar made from the white pixel, anchored at its bottom-right corner, that scrolls
 * left with the world and, while stretching, shrinks in height from the floor height. SetForLaunch
 * must run before each launch to reset the stretch and the one-time random roll.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.Player;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using DesertIslandFishing.ExtraTerrestrial.ETWorld;
using SEngine;
namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
    class Projectile : GameObject
    {

        public bool IsStretching;
        bool IsMoving;
        float StretchFactor;
        Vector2 VScale;

        public Projectile()
        {
            SetAllColours(ETData.ETGreen);
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToPoint(DrawOriginPosition.BottomRight);
            VScale = new Vector2(SceneData.OrightnalBlockSize*2, ETData.FloorHeight);
        }

        /// <summary>
        /// Puts the bar at X 512 on the floor line and starts the stretch at 0.1.
        /// </summary>
        public void SetForLaunch()
        {
            IsStretching = true;
            IsMoving = false;
            StretchFactor = 0.1f;
            vLocation.Y = ETData.FloorHeight;
            vLocation.X = 512;
            IsRandom = false;
        }

        Boolean IsRandom;

        public void UpdateProjectile(float XMovedThisFrame,ETCharacter etcharacter,float DeltaTime)
        {
            // Moves the bar left by the world's scroll this frame, even when it is not stretching.
            vLocation.X -= XMovedThisFrame;

            if (IsStretching == true)
            {
                if (StretchFactor < .5f)
                {
                    StretchFactor += DeltaTime * 0.5f;                
                }
                // Growth is 0.5 per second, and the factor is capped at 0.5.
                StretchFactor = Math.Min(0.5f, StretchFactor);

                // Rolls only once per launch; one time in three the factor doubles, so 0.1 plus
                // growth jumps to about 0.2.
                if (IsRandom == false)
                {
                    IsRandom = true;
                    if (Game1.Rnd.Next(0, 3) == 0)
                    {
                        StretchFactor *= 2;
                        IsRandom = true;
                    }
                }


                // With a factor of 0.5 the bar is half the floor height.
                VScale.Y = ETData.FloorHeight - (ETData.FloorHeight * StretchFactor);
            }

        }

        public void DrawProjectile(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
        }

        public void SetPositionsOnRotate()
        {

        }

    }

}
