/*
 * Builds and drives one horizontal row of tackle-box shop products (bait, hooks or rods) for a
 * player. The constructor fills a list of ProductManager entries in display order, marks premium
 * entries and applies tutorial restrictions. SetPositionsOnRotate must run next, because it sets
 * the row height, origin and drag limits that update and draw depend on. Each frame,
 * UpdateRowManager gives every product one combined offset: caller offset, row origin,
 * product-centre offset, arrow-pair drag line and touch drag. It returns the player-data index of
 * a product that reported a selection. DrawRowManager and the controller position helpers use that
 * same sum, so hit areas, drawn positions and controller scrolling agree, while static helpers
 * return localized heading and tag text for a product type.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Debug;
using SEngine.Rendering;
using SEngine.Buttons;
using DesertIslandFishing.TackleBox.RowContainer.Products;
using DesertIslandFishing.HookBait;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Rods;
using DesertIslandFishing.Heroes;
using DesertIslandFishing.TackleBox.RowContainer.Buttons;

namespace DesertIslandFishing.TackleBox.RowContainer
{
    class RowManager
    {
        /// <summary>
        /// Products in display order; the list position is the on-screen slot, while each entry's
        /// IndexFromPlayerStuff is its index into the player's bait, hook or rod data.
        /// </summary>
        List<ProductManager> productmanagers;

        /// <summary>
        /// Written only by SelectThisRow and handed to the arrow pair on every update.
        /// </summary>
        public bool ThisRowIsSelected;
        /// <summary>
        /// Always created at the end of the constructor; drawn alone unless the expert heading
        /// exists.
        /// </summary>
        RowHeading rowheading;
        /// <summary>
        /// Only created for a bait row when the shop has expert bait; a non-null value switches
        /// DrawRowManager to the three-heading layout.
        /// </summary>
        RowHeading rowheadingExpert;
        /// <summary>
        /// Created only alongside the expert heading and only when at least one premium bait
        /// exists.
        /// </summary>
        RowHeading SpecialBait;


        /// <summary>
        /// Row height in pixels, rebuilt in SetPositionsOnRotate as two heading bands plus one
        /// product height; also used as the spacing between stacked rows.
        /// </summary>
        public float Height;
        /// <summary>
        /// X is the device left margin and Y is VerticalArrayIndex times Height, both set in
        /// SetPositionsOnRotate.
        /// </summary>
        Vector2 TopLeftOrigin;
        Vector2 OffsetToCenterOfProduct;
        /// <summary>
        /// Vertical offset handed to the arrow pair when drawing: half a product height plus half a
        /// heading band.
        /// </summary>
        Vector2 OffsetFromBottom;
        /// <summary>
        /// This row's position in the vertical stack of rows, counted from zero.
        /// </summary>
        int VerticalArrayIndex;
        public ProductType producttype;
        /// <summary>
        /// Filled only for bait rows: the first NumberOfFlakes slots are basic bait, and the next
        /// NumberOfPremium slots are premium.
        /// </summary>
        int NumberOfFlakes, NumberOfPremium;
        ArrowPair arrowpair;
        int ThisBaitEntryIndex;

        /// <summary>
        /// How far left the row may be touch-dragged; zero turns touch dragging off, which is
        /// always the case in landscape.
        /// </summary>
        float MaxDrag;
        /// <summary>
        /// Only X changes; it holds the spring-driven touch scroll and is reset to zero in
        /// landscape.
        /// </summary>
        Vector2 DragOffset;
        bool IsPremium;

        public RowManager(ProductType type, Player player, int Index)
        {
            producttype = type;
            arrowpair = new ArrowPair();
            VerticalArrayIndex = Index;
            ThisRowIsSelected = false;

            productmanagers = new List<ProductManager>();
            switch (type)
            {
                case ProductType.Bait:

                    // Returns bait data indices in display order and reports through out
                    // parameters how many basic and premium entries lead the list.
                    List<int> pmi = HookBaitData.GetDisplayOrderForTackleBox(player, out NumberOfFlakes, out NumberOfPremium);

                    for (int loop = 0; loop < pmi.Count; loop++)
                    {
                        // Slot is the loop counter, while pmi[loop] picks the bait data entry and
                        // its icon rectangle.
                        ProductManager newproduct = new ProductManager(player.livestats.hookbaitdata.Baits[pmi[loop]].GetSmallRectangle(),
                            AssetContainer.BaitSheet, loop, pmi[loop]);
                        newproduct.CheckStatus(type, player);
                        newproduct.SetUpForShop(player.livestats.hookbaitdata.Baits[pmi[loop]], player);
                        productmanagers.Add(newproduct);
                    }

                    // Headings for premium and expert bait exist only when the shop flag is set;
                    // the special heading also needs at least one premium entry.
                    if (GameFlags.TackleBox_Shop_HasExpertBait)
                    {
                        rowheadingExpert = new RowHeading(ProductType.Bait, true, player, false);

                        if (NumberOfPremium > 0)            //SPECIAL BAIT
                        {
                            SpecialBait = new RowHeading(ProductType.Bait, false, player, true);
                        }
                    }

                    // Every slot from NumberOfFlakes on gets SetExpert, and only the first
                    // NumberOfPremium of them get true; e.g. 4 flakes, 2 premium, 8 products gives
                    // true for slots 4–5, false for 6–7, and no call for 0–3.
                    int PremiumCounter = 0;
                    for (int loop = NumberOfFlakes; loop < productmanagers.Count; loop++)
                    {
                        if (PremiumCounter < NumberOfPremium)
                        {
                            IsPremium = true;
                        }
                        productmanagers[loop].SetExpert((PremiumCounter < NumberOfPremium), pmi[loop],type);
                        PremiumCounter++;
                    }


                    // In the basic-bait tutorial only slot 1 stays enabled and gets the arrow, so
                    // this branch indexes slots 0 and 1 directly and needs at least two products.
                    if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.RevealeBasicBait)
                    {
                        for (int loop = 2; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                        productmanagers[0].SetDesabled();
                        productmanagers[1].SetTutorialArrow();
                    }
                    else if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.UnlockHooks)
                    {
                        for (int loop = 0; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                    }
                    else if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasUnlockedExpertBait)
                    {
                        for (int loop = 0; loop < productmanagers.Count; loop++)
                        {
                            if (pmi[loop] != 8)
                            {
                                productmanagers[loop].SetDesabled();
                            }
                            else
                            {
                                productmanagers[loop].SetTutorialArrow();
                            }
                        }
                    }
                    break;

                case ProductType.Hook:

                    // Hooks have no basic/premium split, so no headings or SetExpert calls follow.
                    List<int> hmi = HookBaitData.GetHOOKDisplayOrderForTackleBox();

                    for (int loop = 0; loop < hmi.Count; loop++)
                    {
                        ProductManager newproduct = new ProductManager(player.livestats.hookbaitdata.Hooks[hmi[loop]].GetSmallRectangle(),
                            AssetContainer.BaitSheet, loop, hmi[loop]);
                        newproduct.CheckStatus(type, player);
                        newproduct.SetUpForShop(player.livestats.hookbaitdata.Hooks[hmi[loop]], player);
                        productmanagers.Add(newproduct);
                    }

                    // In the hook tutorial only hook slot 1 stays enabled with the arrow, so at
                    // least two hooks are needed here.
                    if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.UnlockHooks)
                    {
                        for (int loop = 2; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                        productmanagers[0].SetDesabled();
                        productmanagers[1].SetTutorialArrow();
                    }
                    else if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasUnlockedExpertBait)
                    {
                        for (int loop = 0; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                    }

                    break;

                case ProductType.Rods:
                    // Rods run from 0 to the selected hero's maximum rod index, so a maximum of 3
                    // gives four products; the slot equals the rod index.
                    int RodCount = HeroData.GetMaximumRod(player.herocontainer.GetCurentlySelectedHero()) + 1;

                    for (int loop = 0; loop < RodCount; loop++)
                    {
                        ProductManager newproduct = new ProductManager(RodData.rod_entries[loop].IconRect,
                                         AssetContainer.RodSheet_StartigRod, loop, loop);
                        newproduct.CheckStatus(type, player);

                        // The out value from SetUpForRodInShop is not read here.
                        bool Lev;
                        newproduct.SetUpForRodInShop(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetRod(loop), player, out Lev);

                        productmanagers.Add(newproduct);
                    }

                    // In the shop-opening tutorial only the first rod stays enabled and gets the
                    // arrow.
                    if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.OpenShop)
                    {
                        for (int loop = 1; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                        productmanagers[0].SetTutorialArrow();
                    }
                    else if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.RevealeBasicBait ||
                             Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.UnlockHooks ||
                             Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasUnlockedExpertBait)
                    {
                        for (int loop = 0; loop < productmanagers.Count; loop++)
                        {
                            productmanagers[loop].SetDesabled();
                        }
                    }
                    break;
            }

            rowheading = new RowHeading(type, false, player, false);
        }

        /// <summary>
        /// Re-runs shop setup for each product from its stored data index, then repositions it. The
        /// parameter hides the field, so the caller's type picks the data table; any other type is
        /// only repositioned.
        /// </summary>
        public void RefreshCosts(Player player, ProductType producttype)
        {
            for (int loop = 0; loop < productmanagers.Count; loop++)
            {
                if(producttype == ProductType.Rods)
                {
                    bool Lev;
                    productmanagers[loop].SetUpForRodInShop(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetRod(productmanagers[loop].IndexFromPlayerStuff), player, out Lev);
                }
                else
                {
                    switch (producttype)
                    {
                        case ProductType.Bait:  productmanagers[loop].SetUpForShop(player.livestats.hookbaitdata.Baits[productmanagers[loop].IndexFromPlayerStuff], player);     break;
                        case ProductType.Hook:  productmanagers[loop].SetUpForShop(player.livestats.hookbaitdata.Hooks[productmanagers[loop].IndexFromPlayerStuff], player);     break;
                    }
                }
                productmanagers[loop].SetPositionsOnRotate(player);
            }
        }

        public void SelectThisRow(bool Selected)
        {
            ThisRowIsSelected = Selected;
        }

        /// <summary>
        /// Returns false and changes nothing when Index is past the end. Otherwise it flags the
        /// product and may scroll the arrow pair by one product width.
        /// </summary>
        public bool SelectThisEntryWithController(int Index, bool Selected)
        {
            if (Index < productmanagers.Count)
            {
                productmanagers[Index].SelectWithCOntroller(Selected);

                // Offset is zero, so Position is measured without the caller's offset, only with
                // row origin and scroll.
                float Position = GetLateralPosition(Index, Vector2.Zero);
                // Product width is taken as the spacing between the first two slots, so this path
                // needs at least two products.
                float Width = productmanagers[1].Location.X - productmanagers[0].Location.X;

                // Scrolls when the entry is within two widths of either edge; e.g. LeftSpace 0 and
                // Width 150 gives ForceMove(150) above X 724 and ForceMove(-150) below X 300.
                if (Position > 1024f - (MobileDeviceFrame.LeftSpace + (Width * 2f)))
                {
                    arrowpair.ForceMove(Width);
                }
                else if (Position < MobileDeviceFrame.LeftSpace + (Width * 2f))
                {
                    arrowpair.ForceMove(-Width);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same offset sum as drawing, so the result is the on-screen X of the product's
        /// centre; an index past the end returns 0.
        /// </summary>
        public float GetLateralPosition(int IndexToFincd, Vector2 Offset)
        {
            if (IndexToFincd < productmanagers.Count)
            {
                return (productmanagers[IndexToFincd].Location + Offset + TopLeftOrigin + OffsetToCenterOfProduct + arrowpair.GetDraglineOffset() + DragOffset).X;
            }
            return 0f;
        }

        /// <summary>
        /// Linear scan for the slot whose X is closest to OriginalPosition; strict less-than keeps
        /// the earlier slot on ties, and an empty list returns 0.
        /// </summary>
        public int GeNearesttLateralPosition(float OriginalPosition, Vector2 Offset)
        {
            float Delta = 100000000f;
            int Index = -1;
            for (int loop = 0; loop < productmanagers.Count; loop++)
            {
                float Ab = Math.Abs(((productmanagers[loop].Location + Offset + TopLeftOrigin + OffsetToCenterOfProduct + arrowpair.GetDraglineOffset() + DragOffset).X - OriginalPosition));
                if (Ab < Delta)
                {
                    Index = loop;
                    Delta = Ab;
                }
            }
            
            if(Index > -1)
            {
                return Index;
            }
            return 0;
        }

        public int UpdateRowManager(Player player, float DeltaTime, Vector2 Offset)
        {
            int ThisIsSelectedTabIndex = -1;
            // One combined offset is shared by every product so their hit tests match where
            // DrawRowManager puts them.
            Vector2 Inner = Offset + TopLeftOrigin + OffsetToCenterOfProduct + arrowpair.GetDraglineOffset() + DragOffset;

            for (int loop = 0; loop < productmanagers.Count; loop++)			//need loop even wghen arre closed
			{
                // If several products report a selection in one frame, the last one in slot order
                // wins; the returned value is a data index, not a slot.
                if (productmanagers[loop].UpdateProductManager(DeltaTime, player, Inner))
                {
                    ThisIsSelectedTabIndex = productmanagers[loop].IndexFromPlayerStuff;
                }
			}

            // Touch drag runs only when MaxDrag is non-zero and the touch began within this row's
            // vertical band, checked against the first product.
            if (MaxDrag != 0 && productmanagers.Count > 0)
            {
                float DragAmount = 0;
                if (player.player.touchinput.DragActive && productmanagers[0].CheckVerticalTouch(Inner, player.player.touchinput.TouchStartLocation.Y))
                {
                    DragAmount = player.player.touchinput.DragVectorThisFrame.X;
                }
                // The spring step is added to DragOffset.X, with -MaxDrag and 0 passed as the
                // bounds for the row's scroll.
                DragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, DragAmount, 50f, -MaxDrag, 0f, DragOffset.X, true);
            }

            // The arrow pair can overwrite the selection through the ref argument, so its result
            // is the one returned.
            arrowpair.UpdateArrowPair(Offset + OffsetToCenterOfProduct + new Vector2(0, TopLeftOrigin.Y), DeltaTime, player,
                                      ref ThisIsSelectedTabIndex, ThisRowIsSelected);

            return ThisIsSelectedTabIndex;
        }

        public void DrawRowManager(Vector2 Offset)
        {
            // For CJK text, products draw 10 pixels lower and, after the later subtraction,
            // headings and arrows draw 5 pixels lower.
            if (TextSettings.SpecialHeightForCJK)
            {
                Offset.Y += 10;
            }
            
            for (int loop = 0; loop < productmanagers.Count; loop++)
            {
                productmanagers[loop].DrawProductManager(Offset + TopLeftOrigin + OffsetToCenterOfProduct + arrowpair.GetDraglineOffset() + DragOffset, 1f);
            }


            if (TextSettings.SpecialHeightForCJK)
            {
                Offset.Y -= 5;
            }


            // Expert layout: the general heading scrolls with the row, then the special and expert
            // headings start at the left edge of their first slot (product X minus half the first
            // frame's width).
            if (rowheadingExpert != null)
            {
                float DL = arrowpair.GetDraglineOffset().X + DragOffset.X;

                rowheading.DrawRowHeading(Offset + TopLeftOrigin + new Vector2(DL, 0));

                // e.g. scroll -500, slot X 600, frame width 100 gives DL = -500 + 600 - 50 = 50.
                DL += productmanagers[NumberOfFlakes].Location.X - (productmanagers[0].productframe.VScale.X * 0.5f);

                if (SpecialBait != null)
                {
                    SpecialBait.DrawRowHeading(Offset + TopLeftOrigin + new Vector2(DL, 0));
                    // DL is rebuilt from the scroll alone so the expert heading starts after the
                    // premium slots; without a special heading it starts at the first premium slot
                    // instead.
                    DL = arrowpair.GetDraglineOffset().X + DragOffset.X;
                    DL += productmanagers[NumberOfFlakes+NumberOfPremium].Location.X - (productmanagers[0].productframe.VScale.X * 0.5f);
                }

                // Clamping to zero keeps the expert heading pinned at the row's left edge once its
                // slot scrolls off-screen.
                if (DL < 0)
                {
                    DL = 0;
                }

                rowheadingExpert.DrawRowHeading(Offset + TopLeftOrigin + new Vector2(DL, 0));
            }
            else
            {
                rowheading.DrawRowHeading(Offset + TopLeftOrigin);
            }


            arrowpair.DrawArrowPair(Offset + OffsetToCenterOfProduct + new Vector2(0, TopLeftOrigin.Y), Offset + TopLeftOrigin + OffsetToCenterOfProduct + OffsetFromBottom, false);
        }

        /// <summary>
        /// Must run before update and draw. It re-checks each product's status and layout, then
        /// derives row metrics from the first and last products, so the row must not be empty.
        /// </summary>
        public void SetPositionsOnRotate(float BaseY, float SizeMultiplier, bool SkipResetVerticalDragAndOffsets,Player player)
        {
            for (int loop = 0; loop < productmanagers.Count; loop++)			//need loop even wghen arre closed
            {
                productmanagers[loop].CheckStatus(producttype, player);
                productmanagers[loop].SetPositionsOnRotate(player);
            }

            arrowpair.SetPositionsOnRotate();
            rowheading.SetPositionsOnRotate();
            if (SpecialBait != null)
            {
                SpecialBait.SetPositionsOnRotate();
            }

            if (rowheadingExpert != null)
            {
                rowheadingExpert.SetPositionsOnRotate();
            }

            TopLeftOrigin.X = MobileDeviceFrame.LeftSpace;
            // 23 is the portrait heading-band height; landscape replaces it with a scaled value
            // and also clears any touch scroll.
            Height = 23;

            if (Orientation.IsLandscape)
            {
                DragOffset = Vector2.Zero;
                Height = 30f * Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
            }

            // e.g. band 23 and product height 100 give centre offset 73, bottom offset 61.5, row
            // Height 146, and row 2 top at 292.
            OffsetToCenterOfProduct.Y = productmanagers[0].Height * 0.5f;
            OffsetToCenterOfProduct.Y += Height;

            OffsetFromBottom.Y = productmanagers[0].Height * 0.5f;
            OffsetFromBottom.Y += Height * 0.5f;
            Height += Height;

            Height += productmanagers[0].Height;

            TopLeftOrigin.Y = VerticalArrayIndex * Height;

            // Interior is the right edge of the last product measured from the left margin, i.e.
            // the row's content width.
            float Interior = (productmanagers[productmanagers.Count - 1].Location.X + (productmanagers[productmanagers.Count - 1].productframe.VScale.X * 0.5f));
            Interior -= MobileDeviceFrame.LeftSpace;
            arrowpair.SetUp(Interior);

            // Landscape scrolls with the arrows and no drag; portrait hides the arrows and allows
            // dragging by the overflow past 1024 plus four margins, e.g. 1500 - 1024 + 80 = 556,
            // never below 0.
            MaxDrag = 0;
            arrowpair.Enable();
            if (!Orientation.IsLandscape)
            {
                arrowpair.Disable();
                MaxDrag = Interior;
                MaxDrag -= 1024;
                MaxDrag += MobileDeviceFrame.LeftSpace * 4;

                if (MaxDrag < 0)
                {
                    MaxDrag = 0;
                }
            }

            // During the expert-bait tutorial in portrait, the bait row opens scrolled 700 pixels
            // left.
            if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasUnlockedExpertBait && !Orientation.IsLandscape && producttype == ProductType.Bait)
            {
                DragOffset.X = -700;
            }
        }

        /// <summary>
        /// Localized headings exist only for bait, gold and pearls; other types get a single space.
        /// </summary>
        internal static string GetProductTypeToStringHeading(ProductType producttype)
        {
            string toret = " ";
            switch (producttype)
            {
                case ProductType.Bait: toret = Localization.GetText((int)TextID.TACKLEBOX67); break;		//BAIT
                case ProductType.Gold: toret = Localization.GetText((int)TextID.TACKLEBOX91); break;		//GOLD
                case ProductType.Pearls: toret = Localization.GetText((int)TextID.TACKLEBOX94); break;		//PEARLS
            }

            return toret;
        }

        /// <summary>
        /// Returns the short tag or the description text for a type; the rod tag appends ": " and
        /// the selected hero's name, and unlisted types return three spaces.
        /// </summary>
        internal static string GetProductTypeToString(ProductType producttype, bool IsDescription, Post_Data.Hero_Or_FriendName Selectedhero)
        {
            string toret = " ";
            switch (producttype)
            {
                case ProductType.Bait:
                    {
                        if (!IsDescription)
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_BAIT_TAG);       //BAIT
                        }
                        else
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_BAIT_DESC);
                        }
                    }
                    break;

                case ProductType.Hook:
                    {
                        if (!IsDescription)
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_HOOK_TAG);       //HOOK
                        }
                        else
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_HOOK_DESC);
                        }
                    }
                    break;

                case ProductType.Rods:
                    {
                        if (!IsDescription)
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_ROD_TAG) + ": " + 
                                                                HeroTextData.GetHeroName(Selectedhero);       //ROD
                        }
                        else
                        {
                            toret = Localization.GetText((int)TextID.TACKLEBOX_ROD_DESC);
                        }
                    }
                    break;

                default: return "   ";
            }

            return toret;
        }
    }
}
