/*
 * One animated row in the shop list that combines a frame, an icon, a description and a purchase
 * button for a single deal. The constructor sets flags from the deal's icon type, and DealsArray
 * reads those flags when the button reports a press. The monkey and hermit packs get a large tile.
 * Update and draw both do nothing until the row's delay has counted down. After that, everything
 * is shifted by a horizontal slide (lerp value times 1024) plus the centre point that
 * SetPositionsOnRotate computes, so that method must run before the row is placed correctly.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.PlayerDir.SData;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
    class DealStrip
    {

        DealIcon dealicon;
        public SDtaEn instance_sda;

        DealFrame dealframe;

        Vector2 CenterPoint;

        IAPDescription itemdesc;

        IAP_GoButton iap_gobutton;

        float DrawDelay;

        SEngine.LerpHandler_Float lerper;

        /// <summary>
        /// True only for the four monkey and hermit pack types. It is passed to the frame and the
        /// description to select the large tile layout.
        /// </summary>
        bool SpecialBigTile;

        /// <summary>
        /// DealsArray checks ISMoreInfo first, then IsUsePearls. Either one opens the detail view
        /// on a press; with neither set, the press starts a store purchase directly.
        /// </summary>
        public bool ISMoreInfo;
        public bool IsUsePearls;

        bool IsLocked;

        /// <summary>
        /// Stays false unless the type is a monkey, hermit or super-droid pack.
        /// </summary>
        public bool ISGREATDEAL;
        public DealStrip(SDtaEn sda, TaldeVan.TaldeVanManager taldeVanmanager, Player player)
        {

            SpecialBigTile = false;
            ISMoreInfo = false;

            if (sda.thisShopIconType == ThisShopIconType.FirstTimeBuyerMonkeyPack || sda.thisShopIconType == ThisShopIconType.MonkeySalepack)
            {
                SpecialBigTile = true;
                ISMoreInfo = true;
                ISGREATDEAL = true;
            }
            else if (sda.thisShopIconType == ThisShopIconType.FirstTimeBuyerHermitPack || sda.thisShopIconType == ThisShopIconType.HermitSalepack)
            {
                SpecialBigTile = true;
                ISMoreInfo = true;
                ISGREATDEAL = true;
            }
            else if (sda.thisShopIconType == ThisShopIconType.SuperDroidPack)
            {
                ISGREATDEAL = true;
                ISMoreInfo = true;
            }
            else if (sda.thisShopIconType == ThisShopIconType.BuySelfHelpBook || sda.thisShopIconType == ThisShopIconType.SwitchPearlsToGold)
            {
                IsUsePearls = true;
            }
            else if (sda.thisShopIconType == ThisShopIconType.WatchAds)
            {
                IsUsePearls = false;
                ISMoreInfo = true;
                
            }
            else if (sda.thisShopIconType == ThisShopIconType.ResetAllMultipliers)
            {
                IsUsePearls = false;
                ISMoreInfo = true;

            }

            instance_sda = sda;
            dealframe = new DealFrame(false, SpecialBigTile, ISGREATDEAL);

            dealicon = new DealIcon(sda, false);

            itemdesc = new IAPDescription(sda, SpecialBigTile);

            iap_gobutton = new IAP_GoButton(taldeVanmanager, sda, true, player);


            lerper = new SEngine.LerpHandler_Float();

            // The lerp value is multiplied by 1024 as an X offset in both update and draw, so this
            // animation slides the row horizontally.
            lerper.SetLerp(true, 1, 0, 3, false);
        }

        public void SetDrawDelay(float Delay)
        {
            DrawDelay = Delay;
        }

        public bool UpdateDealStrip(float DeltaTime, Player player, Vector2 Offset)
        {

            // While the delay is positive the row does not animate or take input and reports no
            // press. DealsArray staggers these delays in steps of 0.1 per list index.
            if (DrawDelay > 0)
            {
                DrawDelay -= DeltaTime;
                return false;
            }
            else
            {
                dealframe.UpdateDealFrame(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);

                // Offset is a Vector2 passed by value, so the slide and centre shift do not change
                // the caller's vector.
                Offset.X += lerper.Value*1024;
                Offset += CenterPoint;

                // The button's result becomes this strip's pressed result.
                bool re = iap_gobutton.UpdateIAP_GoButton(DeltaTime, Offset, player);

                dealicon.UpdateDealIcon(Offset, DeltaTime, player);

                return re;
            }

        }
        public void DrawDealStrip(Vector2 Offset)
        {

            if (DrawDelay > 0)
            {
                return;
            }
            
            Offset.X += lerper.Value * 1024;
            Offset += CenterPoint;

            // The frame takes the spend button's hover state from the last update to draw its
            // highlight.
            dealframe.DrawDealFrame(Offset, iap_gobutton.spendbutton.IsMouseOver);

            dealicon.DrawDealIcon(Offset, AssetContainer.pointspritebatch);

            itemdesc.DrawIAPDescription(Offset);

            iap_gobutton.DrawIAP_GoButton(Offset);

        }
        public void SetPositionsOnRotate(ref float YPoint, int Index)
        {

            float dothiswidth = dealframe.SetPositionsOnRotate();
            
            itemdesc.SetPositionsOnRotate();

            dealicon.SetPositionsOnRotate(true);

            // The row's centre sits half its height below the running YPoint, and YPoint moves
            // down a full height. Example: YPoint 100 and height 200 give a centre Y of 200 and
            // leave YPoint at 300 for the next row. X is fixed at 512.
            YPoint += dothiswidth * 0.5f;
           
            CenterPoint = new Vector2(512, 0);
            CenterPoint.Y += YPoint; 
            YPoint += dothiswidth * 0.5f;

            iap_gobutton.SetPositonsOnRotate(false);
        }
    }
}
