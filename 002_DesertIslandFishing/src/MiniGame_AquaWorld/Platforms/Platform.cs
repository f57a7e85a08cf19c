/*
 * A floating platform for the pilot to land on. On Activate it rises from 40 below the waterline
 * to 0, and after Deactivate it sinks back to 40; every update it also scrolls left by the world
 * distance. UpdatePlatform turns it inactive when it has sunk or when its right edge leaves the
 * screen, and returns true only in the second case. LandedON checks horizontal overlap only.
 * DrawPlatform adds the water height so the platform moves with the sea.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;


namespace DesertIslandFishing.MiniGame_AquaWorld.Platforms
{
    class Platform : GameObject
    {
       
        Vector2 vScale;

        /// <summary>
        /// Target Y relative to the waterline: 0 means surfaced and 40 means sunk.
        /// </summary>
        float TgtY;

        bool Deactivating;

        public bool HasBeenLandedOn;

        public Platform()
        {
          
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            SetAllColours(AquaWorldData.Darkest_3);
            vScale = new Vector2(100, 30);
        }

        public void Activate()
        {
            // Starting at 40, below the target of 0, makes UpdatePlatform raise the platform into
            // view.
            vLocation.Y = 40;
            bActive = true;
            Deactivating = false;

            HasBeenLandedOn = false;
            TgtY = 0;

        }
        public void SetLarge()
        {
           vScale.X = 100;
        }

        public void SetMedium()
        {
            vScale.X = 60;
        }

        public void SetSmall()
        {
            vScale.X = 35;
        }

        
        public void Deactivate()
        {
            TgtY = 40;
            Deactivating = true;
        }
        
        public bool LandedON(float Xpos, float HaldWidthOfHero)
        {
            if(bActive)
            {
                // Overlap test: a platform at X 300 that is 100 wide spans 250 to 350, so a hero
                // at 240 with half width 15 reaches 255 and counts as landed.
                if (Xpos + HaldWidthOfHero > vLocation.X - (vScale.X * 0.5f) && Xpos - HaldWidthOfHero < vLocation.X + (vScale.X * 0.5f))
                {
                    HasBeenLandedOn = true;
                    return true;
                }
            }
            return false;
        }

        public bool UpdatePlatform(float DeltaTime, float DistanceMovedThisFrame)
        {

            if (bActive)
            {
                vLocation.X -= DistanceMovedThisFrame;

                if (vLocation.Y != TgtY)
                {
                    // Sinking towards 40 moves at 20 per second and rising towards 0 at 100 per
                    // second; both clamp at the target so the equality check below can succeed.
                    if (vLocation.Y < TgtY)
                    {
                        vLocation.Y += DeltaTime * 20;

                        if (vLocation.Y > TgtY)
                        {
                            vLocation.Y = TgtY;
                        }
                    }
                    else
                    {
                        vLocation.Y -= DeltaTime * 100;

                        if (vLocation.Y < TgtY)
                        {
                            vLocation.Y = TgtY;
                            if(TgtY == 40)
                            {
                                bActive = false;
                            }
                        }
                    }

                }

                // A deactivating platform turns inactive only once the clamp has brought it
                // exactly to its sunk target.
                if(vLocation.Y == TgtY)
                {
                    if(Deactivating)
                    {
                        bActive = false;
                    }
                }



                // Scrolling off the left edge returns true, while sinking does not, so the caller
                // can tell the two apart.
                if (vLocation.X + (vScale.X * 0.5f) < 0)
                {
                    bActive = false;
                    return true;


                }
            }
            return false;

            
        }

        public void MakeFirtsPlatform()
        {
            // The opening platform is 400 wide at X 0 and already counts as landed on.
            vScale.X = 400;
            HasBeenLandedOn = true;
            vLocation.X = 0;
        }

        public void DrawPlatform(Vector2 Offset, float WaterHeight)
        {
            if (bActive)
            {
                Offset.Y += WaterHeight;
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            }

        }
    }
}
