/*
 * COD_MainPageButtons lays out and runs a row of buttons: a previous-day button that is always
 * present, plus optional enter and more-info buttons. Each optional button is null when absent and
 * null-checked on every call. PageLerpers holds two static float lerpers that slide the today and
 * previous-day pages in and out. ConstructLerpers must run before either update method or
 * COD_PreviousDayManager's draw, because those read the static fields. TodaysEventManager holds
 * nothing in the shown code.
 */
using DesertIslandFishing.PalmPilot.Shop.MoreInfo;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.TodaysEvent
{
    class COD_MainPageButtons
    {
        AmazBuyButton previousDayButton;
        public Vector2 previousDayButtonPos;
        GeneralUI.DeviceInformation.SimpleParagraphManager previousDayText;
        Vector2 previousDayTextPos;

        AmazBuyButton enterButton;
        Vector2 enterButtonPos;
        GeneralUI.DeviceInformation.SimpleParagraphManager enterText;
        Vector2 enterTextPos;

        Vector2 MoreInfoPosition;
        AmazBuyButton InfoButton;
        /// <summary>
        /// IsGoToFriendsPageScreen only swaps the previous-day label from text 1923 to 1468.
        /// HasEnterButton creates the enter button and its text together, so both are null or both
        /// set.
        /// </summary>
        public COD_MainPageButtons(bool HasEnterButton, bool HasInfoButton, bool IsGoToFriendsPageScreen = false)
        {
            this.previousDayButton = new AmazBuyButton(false);
            this.previousDayButton.SetWatchInterstitial();
            var stringtouse = SEngine.Localization.Localization.GetText(1923);
            if(IsGoToFriendsPageScreen)
            {
                stringtouse = SEngine.Localization.Localization.GetText(1468);
            }
            this.previousDayText = new GeneralUI.DeviceInformation.SimpleParagraphManager(stringtouse);

            if(HasInfoButton)
            {
                this.InfoButton = new AmazBuyButton(false);
                this.InfoButton.SetToSHow();
            }
            if(HasEnterButton)
            {
                this.enterButton = new AmazBuyButton(false);
                this.enterButton.SetUpAsMoreInfo();
                this.enterText = new GeneralUI.DeviceInformation.SimpleParagraphManager(SEngine.Localization.Localization.GetText(1922));
            }


        }
        /// <summary>
        /// All present buttons are updated every call. The outputs stay false for absent buttons,
        /// and the return value is the previous-day button's result.
        /// </summary>
        public bool UpdateCOD_MainPageButtons(Player player, float DeltaTime, out bool showEnter, out bool PressedMoreInfo)
        {
            showEnter = false;
            PressedMoreInfo = false;
            if (this.enterButton != null)
            {
                showEnter = enterButton.UpdateAmazBuyButton(player, this.enterButtonPos, DeltaTime, false);
            }

            if (this.InfoButton != null)
            {
                PressedMoreInfo = this.InfoButton.UpdateAmazBuyButton(player, this.MoreInfoPosition, DeltaTime, false);
            }

            return this.previousDayButton.UpdateAmazBuyButton(player, this.previousDayButtonPos,  DeltaTime, false);
        }

        public void DrawCOD_MainPageButtons(Vector2 Offset)
        {
            if(this.enterButton != null)
            {
                this.enterButton.DrawAmazBuyButton(this.enterButtonPos + Offset);
                this.enterText.DrawSimpleParagraphManager(this.enterTextPos + Offset);
            }
            this.previousDayButton.DrawAmazBuyButton(this.previousDayButtonPos + Offset);
            this.previousDayText.DrawSimpleParagraphManager(this.previousDayTextPos + Offset);

            if(this.InfoButton != null)
            {
                this.InfoButton.DrawAmazBuyButton(this.MoreInfoPosition + Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            // On screens where UltraWideSreenDownardsMultiplier is not 1, extraOffset = 70 ×
            // UltraWideSreenUpwardsMultiplier − 70. For example, a multiplier of 1.5 gives 35,
            // which moves the enter button to X 715 and the previous-day button to X 275, closer
            // to the centre.
            float extraOffset = 0;

            if(Sengine.UltraWideSreenDownardsMultiplier != 1)
            {
                extraOffset = 70*Sengine.UltraWideSreenUpwardsMultiplier - 70;
            }

            // Computed even without an enter button, because the previous-day button takes its Y
            // of 650 and the info button's Y is derived from it.
            this.enterButtonPos = new Vector2(750- extraOffset, 650);
            

            if(this.enterButton != null)
            {
                this.enterButton.SetPositionsOnRotate(Vector2.Zero, false);

                this.enterText.SetPositionsOnRotate();
                this.enterTextPos  = this.enterButtonPos + new Vector2(0,-25);
            }

            this.previousDayButton.SetPositionsOnRotate(Vector2.Zero, false);

            this.previousDayButtonPos = new Vector2(240 + extraOffset, this.enterButtonPos.Y);

            // With neither optional button, the previous-day button is centred at X 512.
            if (this.InfoButton == null && this.enterButton == null)
            {
                this.previousDayButtonPos.X = 1024 / 2;
            }

            this.previousDayText.SetPositionsOnRotate();
            this.previousDayTextPos = this.previousDayButtonPos + new Vector2(0, -25);

            



            if (this.InfoButton != null)
            {
                this.InfoButton.SetPositionsOnRotate(Vector2.Zero, false);
                // The info button is centred 70 above the row, at (512, 580).
                this.MoreInfoPosition = new Vector2(1024 / 2, this.enterButtonPos.Y - 70);
            }
        }
    }



    /// <summary>
    /// Static lerpers shared by the today and previous-day pages. They are null until
    /// ConstructLerpers runs.
    /// </summary>
    class PageLerpers
    {
        public static SEngine.LerpHandler_Float TodaysLerper;

        public static SEngine.LerpHandler_Float previousdaylerper;

        /// <summary>
        /// Each lerper is first set with values of 1, then reset with 0 when its CODInfoManager
        /// flag is set. Since the previous-day page shifts by previousdaylerper.Value × SideOffset,
        /// a value of 0 places it on screen and 1 places it a full width to the left.
        /// </summary>
        public static void ConstructLerpers()
        {
            previousdaylerper = new SEngine.LerpHandler_Float();
            previousdaylerper.SetLerp(true, 1f, 1f, 3f, false);
            if (CODInfoManager.showprevday)
            {
                previousdaylerper.SetLerp(true, 0, 0, 3f, false);
            }


            TodaysLerper = new SEngine.LerpHandler_Float();
            TodaysLerper.SetLerp(true, 1f, 1f, 3f, false);

            if(CODInfoManager.showEnter)
            {
                TodaysLerper.SetLerp(true, 0, 0, 3f, false);
            }

        }

        /// <summary>
        /// Called once per frame for the page being animated; it advances the lerper by DeltaTime.
        /// </summary>
        public static void UpdateTodaysEventLerper(float DeltaTime)
        {
            TodaysLerper.UpdateLerpHandler(DeltaTime);
        }
        public static void UpdatePreviousDaysLerper(float DeltaTime)
        {
            previousdaylerper.UpdateLerpHandler(DeltaTime);
        }

    }

    class TodaysEventManager
    {
        public TodaysEventManager()
        {

        }
    }
}
