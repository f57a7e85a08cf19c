/*
 * Holds the scrollable shop page: a logo, one DealStrip per enabled deal, and an optional detail
 * view. Each update either scrolls and updates the strips or, while the detail view is shown,
 * forwards to it. A press on a strip opens the detail view or starts a store purchase. A confirm
 * in the detail view either spends currency through UsePV or starts a store purchase. The update
 * returns true when a store purchase was started and writes that deal's type into the ref
 * argument. SetPositionsOnRotate stacks the rows and sets the scroll limit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PlayerDir.SData;

namespace DesertIslandFishing.PalmPilot.Shop
{
    class DealsArray
    {
        List<DesertIslandFishing.PalmPilot.Shop.DealIcons.DealStrip> dealStrips;


        Vector2 TopOffset;

        ShopLogo shoplogo;

        DesertIslandFishing.PalmPilot.Shop.MoreInfo.MoreInfoManager moreinfomanager;
        bool ShowingMoreInfo;

        /// <summary>
        /// Vertical scroll offset, kept between -MaxDrag and 0.
        /// </summary>
        Vector2 DragOffset;

        /// <summary>
        /// How far the stacked content exceeds 580. A value of 0 turns dragging off.
        /// </summary>
        float MaxDrag;

        public DealsArray(Player player, TaldeVan.TaldeVanManager taldeVanmanager)
        {
            player.livestats.sda.ScrubSDta(player);
            dealStrips = new List<DealIcons.DealStrip>();
            for (int i = 0; i < player.livestats.sda.CUrrentAlli.Count; i++)
            {
                if (player.livestats.sda.CUrrentAlli[i].GetIsEnabled())
                {
                    DesertIslandFishing.PalmPilot.Shop.DealIcons.DealStrip dealstrip = new DealIcons.DealStrip(player.livestats.sda.CUrrentAlli[i], taldeVanmanager, player);

                    // The delay uses the index in the full deal list rather than in dealStrips, so
                    // disabled deals leave gaps. For example, enabled entries at indices 0 and 3
                    // wait 0.1 and 0.4.
                    dealstrip.SetDrawDelay((i + 1) * 0.1f);

                    dealStrips.Add(dealstrip);
                }
            }

            shoplogo = new ShopLogo();

            shoplogo.SetDrawDelay(0.1f);


            ShowingMoreInfo = false;
        }

        /// <summary>
        /// Returns true when the back press should leave the shop. If the detail view is active it
        /// is exited instead and false is returned.
        /// </summary>
        public bool PressedBackIcon()
        {
            if (moreinfomanager != null)
            {

                if (!moreinfomanager.getIsActive())
                {
                    return true;
                }
                else
                {
                    moreinfomanager.Exit();
                    return false;
                }
            }

            return true;
        }

        public bool UpdateDealsArray(float DeltaTime, Player player, Vector2 Offset, TaldeVan.TaldeVanManager iapmanager, ref DesertIslandFishing.PlayerDir.SData.ThisShopIconType thisShopIconTypeStarted)
        {
            bool ispurch = false;

            if (!ShowingMoreInfo)
            {
                if (MaxDrag != 0)
                {
                    // The value returned is added to the offset, with -MaxDrag and 0 passed as the
                    // limits.
                    DragOffset.Y += SEngine.SpringDrag.UpdateSpringyDrag(
                        player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 50, -MaxDrag, 0, DragOffset.Y, true);

                }

                // Every strip is updated each frame, even after one reports a press. If two strips
                // press in the same frame, the later one's detail view or purchase result is the
                // one kept.
                for (int i = 0; i < dealStrips.Count; i++)
                {

                    if (dealStrips[i].UpdateDealStrip(DeltaTime, player, Offset + TopOffset + DragOffset))
                    {
                        if (dealStrips[i].ISMoreInfo)
                        {
                            ShowingMoreInfo = true;
                            // A new manager is created each time the view opens. It stays assigned
                            // after closing, so DrawDealsArray keeps drawing it and
                            // PressedBackIcon keeps querying it.
                            moreinfomanager = new MoreInfo.MoreInfoManager(dealStrips[i].instance_sda, iapmanager, player);
                        }
                        else if (dealStrips[i].IsUsePearls)
                        {
                            ShowingMoreInfo = true;

                            moreinfomanager = new MoreInfo.MoreInfoManager(dealStrips[i].instance_sda, iapmanager, player);
                        }
                        else
                        {
                            ispurch = TryToPurchase(iapmanager, player, dealStrips[i].instance_sda);
                            if (ispurch)
                            {
                                thisShopIconTypeStarted = dealStrips[i].instance_sda.thisShopIconType;
                            }
                        }
                    }
                }
            }
            else
            {
                // While the detail view is shown, a negative scroll eases back at 200 per unit of
                // DeltaTime and is clamped so it stops at 0.
                if (DragOffset.Y != 0)
                {
                    if (DragOffset.Y < 0)
                    {
                        DragOffset.Y += DeltaTime * 200;
                        if (DragOffset.Y > 0)
                        {
                            DragOffset.Y = 0;
                        }
                    }

                }

                // The manager can clear ShowingMoreInfo through the ref argument, which returns
                // control to the strip list on the next frame.
                if (moreinfomanager.UpdateMoreInfoManager(DeltaTime, ref ShowingMoreInfo, Offset, player, iapmanager))
                {
                    // These two types are paid in game currency. SetSuccess is shown only if UsePV
                    // returns true; no store purchase is made and ispurch stays false.
                    if (moreinfomanager.instance_sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.SwitchPearlsToGold
                        || moreinfomanager.instance_sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.BuySelfHelpBook)
                    {
                        if (player.livestats.UsePV(player, moreinfomanager.instance_sda))
                        {

                            moreinfomanager.SetSuccess();
                        }
                    }
                    else
                    {
                        ispurch = TryToPurchase(iapmanager, player, moreinfomanager.instance_sda);
                        if (ispurch)
                        {
                            thisShopIconTypeStarted = moreinfomanager.instance_sda.thisShopIconType;
                        }
                    }

                }
            }

            shoplogo.UpdateShopLogo(DeltaTime);

            return ispurch;
        }

        /// <summary>
        /// Starts a non-consumable store purchase for the deal's Identifier when the manager allows
        /// one. Returns the inverse of StartPurchase's out flag, and false when CanMakePurchase
        /// refuses.
        /// </summary>
        public bool TryToPurchase(TaldeVan.TaldeVanManager iapmanager, Player player, DesertIslandFishing.PlayerDir.SData.SDtaEn sdaref)
        {
            bool ispurchased = false;


            if (iapmanager.CanMakePurchase(TaldeVan.Purchase.PurchaseType.NonConsumable))
            {

                iapmanager.StartPurchase(sdaref.Identifier, TaldeVan.Purchase.PurchaseType.NonConsumable, out ispurchased, player.iapuserContainer.iapuser);
                ispurchased = !ispurchased; // the manager reports an attempt blocked by one already in progress

            }
            if (ispurchased)
            {
                return true;
            }

            return false;
        }







        public void DrawDealsArray(Vector2 Offset)
        {
            // The logo follows the scroll but is not shifted by the detail view's offset.
            shoplogo.DrawShopLogo(Offset + TopOffset + DragOffset);
            bool HideBG = false;

            if (moreinfomanager != null)
            {
                moreinfomanager.DrawMoreInfoManager(Offset);
                // The detail view is drawn first. Its offset then moves the strips, and HideBG set
                // to true skips drawing them.
                Offset += moreinfomanager.GetOffset(out HideBG);
            }

            if (!HideBG)
            {
                for (int i = 0; i < dealStrips.Count; i++)
                {
                    dealStrips[i].DrawDealStrip(Offset + TopOffset + DragOffset);
                }
            }
        }

        public void SetPositionsOnRotate()
        {

            float posy = 0;

            shoplogo.SetPositionsOnRotate(ref posy);

            for (int i = 0; i < dealStrips.Count; i++)
            {
                dealStrips[i].SetPositionsOnRotate(ref posy, i);
            }
            // TopOffset is applied only when drawing and updating. It is not counted in the
            // stacked height used for MaxDrag.
            TopOffset.Y = MobileDeviceFrame.TaskBarHeight + MobileDeviceFrame.TopSpace;

            // Example: a stacked height of 900 gives a MaxDrag of 320. Any height at or below 580
            // gives 0, and the list does not scroll.
            posy -= 580;

            if (posy > 0)
            {
                MaxDrag = posy;
            }
            else { MaxDrag = 0; }

            // Clamps the current scroll when a rotation shrinks the range.
            if (DragOffset.Y < -MaxDrag)
            {
                DragOffset.Y = -MaxDrag;
            }
        }
    }
}
