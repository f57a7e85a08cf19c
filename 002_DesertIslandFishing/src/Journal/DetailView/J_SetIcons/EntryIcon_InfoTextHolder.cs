/*
 * Holds the two text lines shown on one journal entry icon: a heading with the fish's name or an
 * unknown marker, and a right-aligned status line for held, seen, unseen, empty slot or buy. The
 * constructor picks both strings from the player's collection. SetPositionsOnRotate then places
 * the text and builds the scroller that trims the heading, so it must be called before
 * UpdateSetEntrytext or DrawSetEntrytext, which both use that scroller. The scroller's first
 * argument comes from GetStringLentght, which the set entry text also reuses.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.Journal.DetailView.J_SetIcons
{
    class EntryIcon_InfoTextHolder
    {
        GameObject ProgressText, Heading;
        string Base_HeadingText, Base_ProgressTextString;

        string HeadingText, ProgressTextString;

        Vector2 ExtraOffset;
        SEngine.Text.StringScroller  headingstrigscroller;

        int FishIndex;
        FishSetCategory Category;
        public EntryIcon_InfoTextHolder(int _FishIndex, Player player, FishData fishdata, FishSetCategory _Category)
        {
            FishIndex = _FishIndex;
            ExtraOffset = new Vector2(0, 70);

            Heading = new GameObject();
            Heading.vLocation.X = -90;
            Heading.SetAllColours(0, 0, 0);
            Heading.scale = AssetContainer.TextScaleThree;
            // The heading starts 30 units above the row until a rotate layout places it.
            Heading.vLocation.Y -= 30;
            Category = _Category;
            // Inventory slots get a blank heading. Only real fish entries look up a name, and a
            // fish that has never been caught is shown as unknown.
            if (Category == FishSetCategory.Inventory_EmptySlot)
            {
                HeadingText = " ";
            }
            else if (Category == FishSetCategory.Inventory_BuyNewSlot)
            {
                HeadingText = " ";
            }
            else
            {
                if (!player.collection.HasBeenCaughtAtLeastOnce(_FishIndex))
                {
                    HeadingText = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.SetEntry_Unknown);
                }
                else
                {
                    HeadingText = fishdata.fish[FishIndex].GetFishName();
                }
            }
            
            

            ProgressText = new GameObject();
            ProgressText.vLocation.X = 90;
            ProgressText.SetAllColours(ColourData.TradeScreenOrange);
            ProgressText.scale = AssetContainer.TextScaleThree;
            // This call must run before the width is measured below, because it sets the status
            // string and may recolour it.
            SetTextForTextHolder(player);
            

            

            Base_HeadingText = HeadingText;

            Vector2 CalculateWidth = SEngine.SpringFontUtil.MeasureString(ProgressTextString, AssetContainer.springFont);

            // Right-aligns the status: shifting left by the measured width times the scale puts
            // its right edge at X 90. Only the constructor does this, so a later
            // SetTextForTextHolder call changes the string without moving it.
            ProgressText.vLocation.X -= CalculateWidth.X * ProgressText.scale;

        }

        /// <summary>
        /// Inventory categories are checked first. For fish entries, currently held wins over
        /// caught, and caught wins over neither, so a held fish shows as held even though it has
        /// also been caught.
        /// </summary>
        public void SetTextForTextHolder(Player player)
        {
            if (Category == FishSetCategory.Inventory_BuyNewSlot)
            {
                ProgressTextString = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.Shop_BuyNowButon);
                ProgressText.SetAllColours(ColourData.PixonaGreen);
            }
            else
            if (Category == FishSetCategory.Inventory_EmptySlot)
            {
                ProgressTextString = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.InventoryStock_Empy);
                ProgressText.SetAllColours(0.7f, 0.7f, 0.7f);
            }
            else
            {
                if (player.collection.collectionentries[FishIndex].GetIsCurrentlyHeld())
                {
                    ProgressTextString = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.SetEntry_Held);
                }
                else if (player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce())
                {
                    ProgressTextString = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.SetEntry_Seen);
                }
                else
                {
                    ProgressTextString = SEngine.Localization.Localization.GetText(SEngine.Localization.ID.SetEntry_Unseen);
                }
            }

            Base_ProgressTextString = ProgressTextString;
            
        }


        public void UpdateSetEntrytext(float DeltaTime)
        {
            headingstrigscroller.UpdateStringScroller(DeltaTime);
        }

        public void DrawSetEntrytext(Vector2 Offset)
        {
            // The heading's alpha is multiplied by the scroller's own fade. The status line uses
            // only its object's alpha.
            TextFunctions.DrawTextWithDropShadow(headingstrigscroller.GetString(), Heading.scale, Heading.vLocation + Offset, Heading.GetColour(), Heading.fAlpha*headingstrigscroller.FAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            TextFunctions.DrawTextWithDropShadow(ProgressTextString, ProgressText.scale, ProgressText.vLocation + Offset, ProgressText.GetColour(), ProgressText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);

        }

        public void SetPositionsOnRotate()
        {
            SceneData.GetTextPositionsForIconFrames(ref Heading.vLocation, ref ProgressText.vLocation, ref Heading.scale, ref ProgressText.scale, true);

            if (TextSettings.SpecialHeightForCJK)
            {
                Heading.vLocation.Y -= 5;
            }

            // Rebuilt on each rotation from the stored base heading, so the trim width matches the
            // new orientation.
            headingstrigscroller = new SEngine.Text.StringScroller(GetStringLentght(), Base_HeadingText, AssetContainer.springFont, 1, 1, 0.2f, 0.2f, 0, "...");
        }

        internal static float GetStringLentght()
        {
            // Returns 60 in landscape and 65 in portrait.
            float LeightLength = 60;
            if (!SEngine.Orientation.IsLandscape)
            {
                LeightLength = 65;
            }

            return LeightLength;
        }
    }
}
