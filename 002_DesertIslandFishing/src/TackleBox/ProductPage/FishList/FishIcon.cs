/*
 * Draws one fish in the fish list as a tappable icon with a row of stars under it. The stars show
 * the fish's rarity and any rarity bonus. A fish that has never been caught is drawn as a dark
 * silhouette. In landscape the icons sit in a single row. In portrait they wrap into rows 100
 * units apart, and SetPositionsOnRotate reports the furthest right edge through MaxOffset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;


namespace DesertIslandFishing.TackleBox.ProductPage.FishList
{
    class FishIcon
    {
        GameObject FishObject;
        int ArrayIndex;
        public int FishIndex;
        TackleBox.ItemEntry.StarLine stars;
        Vector2 Location;
        public FishIcon(int _FishIndex,Player player, int startingRarity, int RarityBonus,int _ArrayIndex)
        {
            FishIndex = _FishIndex;

            ArrayIndex = _ArrayIndex;

            FishObject = new GameObject();
            FishObject.DrawRect = player.fishdata.fish[FishIndex].IconRect;
            FishObject.SetDrawOriginToCentre();

            if(player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce() == false)
            {
                FishObject.SetAllColours(0f, 0f, 0f);
                FishObject.SetAlpha(0.9f);
            }

            // Rarity becomes a star rating by integer division by five, so a rarity of 17 gives 3.
            int Rating = startingRarity / 5;

            // A bonus of -1 means no bonus and is passed on unchanged.
            if(RarityBonus != -1)
            {
                RarityBonus /= 5;
            }

            stars = new ItemEntry.StarLine(Rating, RarityBonus);
        }

        public bool UpdateFishIcon(float DeltaTime, Player player, Vector2 Offset)
        {
            bool toreturn = false;

            stars.UpdateStarLine(DeltaTime);
                   
            // The release tap must fall inside the horizontal band between the device frame
            // margins and inside a 43x43 box scaled by the icon's scale.
            if(player.player.touchinput.ReleaseTapArray[0].X >= MobileDeviceFrame.LeftSpace && player.player.touchinput.ReleaseTapArray[0].X < 1024f - MobileDeviceFrame.LeftSpace &&  MathStuff.CheckPointCollision(true, Location + Offset, FishObject.scale,43,43 , player.player.touchinput.ReleaseTapArray[0]) == true)
            {
                toreturn = true;
            }

            return toreturn;
        }

        public void DrawFishIcon(Vector2 Offset)
        {
            FishObject.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Location + Offset);
            stars.DrawStarLine(Location + Offset);
        }

        public void SetPositionsOnRotate(Player player, int TotalEntriesInArray,ref float MaxOffset)
        {
            // In landscape the row sits at 0.78125 of the reference screen height. Portrait
            // replaces this with a fixed 450.
            Location.Y = 0.78125f * Sengine.ReferenceScreenRes.Y;
            FishObject.scale = OrientationMath.GetScaleToMatchRotation(2.5f);
            if(Orientation.IsLandscape == false)
            {
                Location.Y = 450;
            }
            else
            {
                FishObject.scale *= FlagSettings.ScaleFactorForSteam;
            }

            // Each slot is 44 units wide at the icon's scale, one unit wider than the 43-unit tap
            // box.
            float SpaceToAllow = (44 * FishObject.scale);

            Location.X = (ArrayIndex) * SpaceToAllow;
            stars.SetPositionsOnRotate(true);
            stars.vLocation.Y = 40;

            if(Orientation.IsLandscape == false)
            {
                // Each portrait row holds TotalEntriesInArray / 3 icons. With 9 entries a row
                // holds 3, so index 7 goes through the loop twice and lands in column 1, two rows
                // (200 units) down.
                int ItemsPerRow = 3;
                int TotalRows = TotalEntriesInArray / ItemsPerRow;
                int AmountToSubract = ArrayIndex;

                float RowHeight = 100;
                while(AmountToSubract >= TotalRows)
                {
                    AmountToSubract -= TotalRows;
                    Location.X = AmountToSubract * 44 * FishObject.scale;
                    Location.Y += RowHeight;
                    // When there are fewer than three entries, TotalRows is 0 and subtracting it
                    // does nothing. This forces the loop to stop after one pass, which moves those
                    // icons down one row and leaves their X at the index times the slot width.
                    if(TotalRows == 0)
                    {
                        AmountToSubract = -1;
                    }
                }
            }
            else
            {
                // In landscape the star line's offset below the icon is scaled by the same factor
                // as the icon.
                stars.vLocation.Y *= FlagSettings.ScaleFactorForSteam;
            }

            // Adding half a slot puts the icon's centre half a slot to the right of the left
            // margin.
            Location.X += MobileDeviceFrame.LeftSpace + SpaceToAllow * 0.5f;

            // MaxOffset keeps the largest right edge over all icons laid out with the same
            // reference.
            if(Location.X + SpaceToAllow > MaxOffset)
            {
                MaxOffset = Location.X + SpaceToAllow;
            }
        }
    }
}
