/*
 * Runs the full-screen detail page for one shop deal: a tinted backing panel, a heading,
 * description text, the deal icon and a buy button. A float lerper drives the slide: its value
 * times 1024 is the page's X offset, so 1 is off-screen to the right and 0 is in place. The
 * constructor starts the lerp from 1 toward 0, and Exit sends it back to 1. GetOffset gives the
 * page underneath a matching leftward offset. UpdateMoreInfoManager returns true when a buy
 * control is tapped, and it clears the caller's ShowingMoreInfo flag once the slide-out has
 * finished.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.PlayerDir;
using SData = DesertIslandFishing.PlayerDir.SData;

namespace DesertIslandFishing.PalmPilot.Shop.MoreInfo
{
    class MoreInfoManager
    {


        DesertIslandFishing.PalmPilot.Shop.DealIcons.DealIcon dealIcon;
        DFram frame;
        Vector2 LerpOffset;
        SEngine.LerpHandler_Float lerper;

        Vector2 ButtonPos;

        TextInfo text;
        public DesertIslandFishing.PlayerDir.SData.SDtaEn instance_sda;

        MoreInfoHeading heading;

        DealIcons.IAP_GoButton iap_gobutton;

        /// <summary>
        /// BlockBuy hides the go button and the description text and stops tap checks. It is set
        /// for the watch-ads deal and after SetSuccess.
        /// </summary>
        bool BlockBuy;
        bool isAnAd;
        bool ShouldDrawPearls;
        SEngine.Lerp.PopLerper PearlLerper;

        /// <summary>
        /// Day count from the player's daily timer, read once at construction. It is shared with
        /// TextInfo, so the ad page shows either the countdown (0 days) or the pearl icon (1 or
        /// more days).
        /// </summary>
        int DaysPassed;

        public MoreInfoManager(SData.SDtaEn sda,TaldeVan.TaldeVanManager iapmanager,Player player)
        {
            instance_sda = sda;

            PearlLerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);

           
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);

            frame = new DFram();

            LerpOffset = new Vector2(1024f, 0f);

            player.tp.tpFM24.HasOneDayPassedForThisPlayer(Game1.timemanager, out DaysPassed, false);

            text = new TextInfo(sda, player);
            text.DaysPassed = DaysPassed;
            dealIcon = new DealIcons.DealIcon(sda,true);

            heading = new MoreInfoHeading(sda);

            iap_gobutton = new DealIcons.IAP_GoButton(iapmanager, sda, false, player);


            BlockBuy = false;
            isAnAd = false;

            if (sda.thisShopIconType == SData.ThisShopIconType.WatchAds)
            {
                // The ad page reuses the SmallPearls sprite rectangle and never offers a buy
                // button.
                dealIcon.DrawRect = new Rectangle(817, 380, 80, 70);
                BlockBuy = true;
                isAnAd = true;
            }

            // Pearls are shown on the ad page only when no advert can be served.
            if (SpringAdvert.AdvertManager.GetAdvertResult(false) == SpringAdvert.AdvertResult.NoAdAvailable)
            {
                ShouldDrawPearls = true;
            }

            // TextInfo builds its paragraph only in its rotate step, so this call must come before
            // the first draw.
            SetPositionsOnRotate();
           
        }

        /// <summary>
        /// Stays active until Exit retargets the lerp to 1, including during the slide-in.
        /// </summary>
        public bool getIsActive() { return !(lerper.TargetValue == 1f); }

        public void Exit()
        { 
               // Calling Exit again while the page is already leaving does nothing.
               if (lerper.TargetValue != 1f)
               { 
                   lerper.SetLerp(false, 0f, 1f, 3f, true);
               }
        }

        /// <summary>
        /// Marks a completed purchase: the heading shows localized text in capitals, and BlockBuy
        /// hides the button and the description from then on.
        /// </summary>
        public void SetSuccess() { BlockBuy = true; heading.SetText(SEngine.Localization.Localization.GetText(1768).ToUpper()); }

        public bool UpdateMoreInfoManager(float DeltaTime,
            ref bool ShowingMoreInfo,Vector2 Offset,Player player,TaldeVan.TaldeVanManager iapmanager)
        {
            bool TryToBuy = false;
            lerper.UpdateLerpHandler(DeltaTime);
            PearlLerper.OnUpdate(DeltaTime);
            text.Update(player);

            // Example: a lerp value of 0.25 puts the page 256 pixels right of its rest position.
            LerpOffset = new Vector2(lerper.Value * 1024f, 0f);
            if (!BlockBuy)
            {
                TryToBuy = iap_gobutton.UpdateIAP_GoButton(DeltaTime,  LerpOffset + Offset + ButtonPos,player);
                // Either control counts as a buy attempt; |= keeps a button hit even if the icon
                // misses.
                TryToBuy |= dealIcon.UpdateDealIcon(LerpOffset + Offset + ButtonPos, DeltaTime, player);

            }

            // Closing is reported only when the slide-out reaches 1. The slide-in also starts at
            // 1, but its target is 0, so it does not trigger this.
            if (lerper.Value == 1f)
            { 
               if (lerper.TargetValue == 1f)
               { 
                    ShowingMoreInfo = false;
               }
            }
            return TryToBuy;
        }

        public Vector2 GetOffset(out bool SkipDrawOfOtherPage)
        { 
            SkipDrawOfOtherPage = false;
            if (lerper.Value == 0f) { SkipDrawOfOtherPage = true; }
            // At value 0 the other page is pushed a full 1024 to the left and need not be drawn.
            // At 0.5 it sits at -512, moving in step with this page.
            return new Vector2((1f - lerper.Value) * -1024f,0f);
        }

        public void DrawMoreInfoManager(Vector2 Offset)
        {
            frame.DrawDFram(LerpOffset + Offset, false);

            // The ad page has BlockBuy set, so its text is drawn once, by the isAnAd branch below.
            if(!BlockBuy)
               text.DrawTextInfo(LerpOffset + Offset);

            if (isAnAd)
            {
                text.DrawTextInfo(LerpOffset + Offset);
            }

            heading.DrawHeroHeading(LerpOffset + Offset);
            if (isAnAd)
            {
                if (ShouldDrawPearls)
                {
                    // The pearl icon takes the countdown's place once a day has passed, because
                    // TextInfo draws the countdown only while DaysPassed is 0 or less.
                    if (DaysPassed >= 1)
                    { 
                      // Scale is rebuilt on every draw as 3 times the pop value, so the pearls
                      // grow in while PearlLerper runs. The offset moves up 100 and then down 20,
                      // which puts the icon 80 above the page offset.
                      dealIcon.scale = 3f;
                      dealIcon.scale *= PearlLerper.CurrentValue;
                      Offset.Y -= 100f;
                      dealIcon.DrawDealIcon(LerpOffset + Offset + new Vector2(0f,20f),
                          AssetContainer.pointspritebatch);
                    }
                }
            }
            else
            { 
                dealIcon.DrawDealIcon(LerpOffset + Offset,AssetContainer.pointspritebatch);
            }
            if (!BlockBuy)
                iap_gobutton.DrawIAP_GoButton(LerpOffset + Offset + ButtonPos);
         
        }

        public void SetPositionsOnRotate()
        { 
            text.SetPositionsOnRotate();
            frame.SetPositionsOnRotate();
            heading.SetPositionsOnRotate();

            dealIcon.SetPositionsOnRotate(false);
            // Overrides the X that the icon's own rotate step just set.
            dealIcon.vLocation = new Vector2(512f, 550f);

            iap_gobutton.SetPositonsOnRotate(true);
            // ButtonPos is added to the hit-test offsets of both the go button and the icon in
            // UpdateMoreInfoManager.
            ButtonPos = new Vector2(512f, 600f);

        }

    }

    /// <summary>
    /// Page backdrop: a single white pixel, coloured from bytes 48, 162, 181 and stretched by
    /// VSCale into an 800 by 500 panel.
    /// </summary>
    class DFram : GameObject
    { 
        Vector2 VSCale;
        public DFram()
        { 
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            SetAllColoursfromBytes(48, 162, 181);
        }

        public void UpdateDFram()
        { 
            
        }

        public void DrawDFram(Vector2 Offset,bool MouseOver)
        {
            float m = 1f;
            if (MouseOver)
            {
                // Hover enlarges the panel by 10 percent, for example to 880 by 550.
                m = 1.1f;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,Offset,VSCale * m);

            
        }

        public void SetPositionsOnRotate()
        { 
            VSCale = new Vector2(800f, 500f);

            // Centred at X 512; Y is 384 plus the task bar height, then raised by 20.
            vLocation = new Vector2(512f, 384f + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight);

            vLocation.Y -= 20f;
        }
    }



    /// <summary>
    /// Page title text. It starts as the deal's heading from DData and SetText can replace it.
    /// </summary>
    class MoreInfoHeading : GameObject
    {
        string TITLE;

        public MoreInfoHeading(SData.SDtaEn sda)
        {
            TITLE = DData.GetDHeading(sda.thisShopIconType);
        }

        public void DrawHeroHeading(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TITLE, scale,
                vLocation + Offset, GetColour(), fAlpha,
                AssetContainer.springFont,
                AssetContainer.pointspritebatch, false,false);
        }

        public void SetText(string NewText) { TITLE = NewText; }

        public void SetPositionsOnRotate()
        { 
           // Scale comes from the orientation helper at base 3, then is widened by the portrait
           // width multiplier.
           scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f,false);
           scale *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
           vLocation.X = 512f;
           vLocation.Y = 200f;
        }
    }
}
