/*
 * Places a randomly chosen tree sprite on the waterline and scrolls it left. Once a tree passes X
 * 0 it reappears to the right, between 1600 and 1799, and reports true for that frame. SetUpTree
 * picks the sprite and sets a bottom-centred origin. DrawTree sets Y to the current water height
 * on every draw, and SetPositionsOnRotate rescales the tree for the screen orientation.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.MiniGame_AquaWorld.AquaWorld
{
    class Tree : GameObject
    {
        public Tree()
        {
            SetAllColours(AquaWorldData.Dark_3);
        }

        public void SetUpTree()
        {
            // Next(0, 6) returns 0 to 5, so each of the six cases can be picked and DrawRect is
            // always assigned.
            switch (Game1.Rnd.Next(0, 6))
            {
                case 0:
                {
                      DrawRect = new Rectangle(693, 794, 53, 136);
                        break;
                    }
                case 1  :
                    {
                        DrawRect = new Rectangle(747, 794, 49, 136);
                        break;
                    }
                case 2:
                    {
                        DrawRect = new Rectangle(797, 794, 45, 136);
                        break;
                    }
                case 3:
                    {
                        DrawRect = new Rectangle(843, 794, 47, 136);
                        break;
                    }
                case 4:
                    {
                        DrawRect = new Rectangle(891, 794, 44, 136);
                        break;
                    }
                case 5:
                    {
                        DrawRect = new Rectangle(936, 794, 46, 136);
                        break;
                    }
            }

            SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            // Moving the origin up 2 pixels from the bottom edge leaves the lowest 2 pixels of the
            // trunk below the waterline.
            DrawOrigin.Y -= 2;
        }

        public bool UpdatwTree(float ScrollThisFrame)
        {
            vLocation.X -= ScrollThisFrame;

            if (vLocation.X < 0)
            {
                // The random extra distance keeps respawned trees from spacing evenly.
                vLocation.X = 1600 + Game1.Rnd.Next(0, 200);

                return true;
            }
            return false;
        }

        public void DrawTree(float WaterHeight)
        {
            vLocation.Y = WaterHeight;
            Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(8);
            if (Orientation.IsLandscape)
            {
                // In landscape, the scale from the rotation helper is reduced further by the
                // engine's screen-ratio multiplier.
                scale *= Sengine.ScreenRationReductionMultiplier.Y;
            }

        }
    }
}
