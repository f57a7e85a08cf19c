/*
 * Keeps the fish map's filter choice: a multibox with three heading icons (chance, mod,
 * collection) whose selected category lives in a static field. That value is copied into an
 * internal static field that other code can read. Each update passes the current category to the
 * multibox, and when it returns true the new index is cast back to the category enum. The box is
 * placed by SetPositionsOnRotate; until that runs, LocationOfBoxBase is the zero vector.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Microsoft.Xna.Framework.Input.Touch;
using DesertIslandFishing.GeneralUI.MultiBox;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing;

namespace DesertIslandFishing.FishMap.FilterFishMap
{
    class FishFilterManager
    {
        MultiBoxManager multiboxmanager;
        /// <summary>
        /// Static, so the selected category outlives any one manager, and a rebuilt manager starts
        /// on the last choice.
        /// </summary>
        static FishFilerMultiBoxCategory fishfiltertype;
        internal static FishFilerMultiBoxCategory publicfishfiltertype;

        Vector2 LocationOfBoxBase;

        public FishFilterManager()
        {
            // Seeds the shared copy before any update runs, so readers see the kept category at
            // once.
            publicfishfiltertype = fishfiltertype;
            Multibox_Heading heading = new Multibox_Heading(new List<MultiHeadingIcon>() {
                new MultiHeadingIcon(new Rectangle(342, 73, 29, 30), AssetContainer.SpriteSheet, StringID.FishFilter_Chance, StringID.FishFilter_Chance_Desc),
                new MultiHeadingIcon(new Rectangle(433, 71, 37, 31), AssetContainer.SpriteSheet, StringID.FishFilter_Mod, StringID.FishFilter_Mod_Desc),
                new MultiHeadingIcon(new Rectangle(284, 73, 28, 30), AssetContainer.SpriteSheet, StringID.FishFilter_Collection, StringID.FishFilter_Collection_Desc)
            }, false, true);
            // The category's integer value picks which heading starts selected.
            multiboxmanager = new MultiBoxManager(heading, (int)fishfiltertype);
            multiboxmanager.SetBGColour(ColourData.FishMap_ColourForLCDBackground, ColourData.FishMap_TextAndImageClr);
        }
        public void UpdateFishFilterManager(Vector2 Offset, float DeltaTime, Player player)
        {
            // A true return means the user picked a heading; LocallySelectedIndex is then taken as
            // the new category.
            if (multiboxmanager.UpdateMultiBoxManager(Offset + LocationOfBoxBase, DeltaTime, player, (int)fishfiltertype))
                fishfiltertype = (FishFilerMultiBoxCategory)multiboxmanager.LocallySelectedIndex;

            // Keeps the internal copy equal to the private field after every update.
            if (publicfishfiltertype != fishfiltertype)
                publicfishfiltertype = fishfiltertype;
        }
        public void DrawFishFilterManager(Vector2 Offset)
        {
            multiboxmanager.DrawMultiBoxManager(LocationOfBoxBase + Offset);
        }

        public void SetPositionsOnRotate(float YBase)
        {
            // X is fixed at 900 in reference units, and Y is pushed down by the device frame's top
            // space.
            LocationOfBoxBase = new Vector2(900, YBase + MobileDeviceFrame.TopSpace);
            multiboxmanager.SetPositionsOnRotate();
        }
    }
}
