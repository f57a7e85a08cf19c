/*
 * Picks a 40-by-40 sprite-sheet region for each island, Count included, and draws it from the
 * banner sheet. The constructor centres the origin, but SetPositionsOnRotate moves it to the
 * bottom right and sets the scale, so it must run before drawing for the icon to be placed as
 * intended.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo
{
    class LocIcon : GameObject
    {

        public LocIcon(IslandName islandname)
        {

            

            // Most icons share one row of the sheet, while Eric's and Winners' islands come from
            // rows higher up; a value with no case leaves DrawRect unset.
            switch (islandname)
            {
                case IslandName.BasicStartingIsland:
                    DrawRect = new Rectangle(394, 314, 40, 40);
                    break;

                case IslandName.CoralIsland:
                    DrawRect = new Rectangle(353, 314, 40, 40);
                    break;

                case IslandName.AntarticaIsland:
                    DrawRect = new Rectangle(517, 314, 40, 40);
                    break;

                case IslandName.SwampIsland:
                    DrawRect = new Rectangle(436, 314, 40, 40);
                    break;

                case IslandName.VikingIsland:
                    DrawRect = new Rectangle(558, 314, 40, 40);
                    break;

                case IslandName.KiribatiIsland:
                    DrawRect = new Rectangle(476, 314, 40, 40);
                    break;

                case IslandName.TreasureIsland:

                    DrawRect = new Rectangle(640, 314, 40, 40);

                    break;

                case IslandName.EricsIsland:

                    DrawRect = new Rectangle(353, 273, 40, 40);

                    break;

                case IslandName.WinnersIsland:

                    DrawRect = new Rectangle(353, 232, 40, 40);
                    break;

                // Count also maps to its own icon.
                case IslandName.Count:
                    DrawRect = new Rectangle(599, 314, 40, 40);
                    break;


            }

            SetDrawOriginToCentre();

        }

        public void DrawLocIcon(Vector2 Offset)
        {

            Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset);


        }

        public void SetPositionsOnRotate()
        {

            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2);
            SetDrawOriginToPoint(DrawOriginPosition.BottomRight);

            if(Orientation.IsLandscape)
            {
                // Landscape multiplies the rotation-matched scale of 2 by both the Steam factor
                // and the product-page factor.
                scale *=FlagSettings.ScaleFactorForSteam * FlagSettings.extraScaleForProductPage;
            }
        }

    }
}
