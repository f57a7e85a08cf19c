/*
 * Draws and hit-tests a labelled box button whose text and placement depend on its filter view
 * type and the screen orientation. The constructor builds the boxes, picks the text, lays the
 * button out and then applies its starting selection. SetSelected recolours the button and
 * restarts a lift value, which DrawItemsWanted uses to raise the button over a shadow and resize
 * its inner box. UpdateItemsWantedButton turns a controller confirmation, a released tap or a
 * finished hover into a press. The shadow box, exclaim icon and controller arrow are static and
 * shared by every instance.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Journal.HeldItems;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System;
using FilterButton = DesertIslandFishing.Journal.HeldItems.FilterButton;

namespace DesertIslandFishing.Journal.Entries
{
    class ItemsWantedButton : GameObject
    {
        GameObject WhiteBox;
        GameObject GreyBox;
        /// <summary>
        /// The shadow box is shared by all instances and built by the first one; each button draws
        /// it at its own place and scale.
        /// </summary>
        static GameObject ShadowBox;
        string TextToWrite;
        Vector2 WhiteBoxScale;
        Vector2 GrayBoxScale;
        public HeldItems.FilterButton.FilterViewType ButtonType;
        public bool Selected;
        public bool SelectedWithController;
        Vector2 SelectedOffsetMax;
        LerpHandler_Float lerper;
        GameObject TextClr;
        Vector2 Border;
        static BasicFlashingExclaim exclaimIcon;
        Vector2 ThisExclaimOffset;
        bool UseExclaim;
        public bool IsControllerSelected;
        static TutorialArrow arrowForcontroller;
        /// <summary>
        /// Lets only one button per cycle advance the shared arrow. The first update sets this
        /// flag, and a controller-selected button drawn in landscape clears it again.
        /// </summary>
        static bool BlockArrowUpdate = false;
        static Vector2 ArrowContreolerOffset;
        bool MouseOver;
        public ItemsWantedButton(float YBase, FilterButton.FilterViewType _SellYourStuff, bool _Selected, bool JustCameFromDetailView)
        {
            // The statics are created before SetPositionsOnRotate runs below, because that method
            // repositions both the arrow and the exclaim icon.
            if(exclaimIcon ==null)
            {
                arrowForcontroller = new TutorialArrow(true, false);
                exclaimIcon = new BasicFlashingExclaim();
            }
            this.ButtonType = _SellYourStuff;
            WhiteBox = new GameObject();
            WhiteBox.DrawRect = Game1.WHitePixelRect;
            WhiteBox.SetDrawOriginToCentre();
            WhiteBox.SetAllColours(Vector3.One);

            GreyBox = new GameObject();
            GreyBox.DrawRect = Game1.WHitePixelRect;
            GreyBox.SetDrawOriginToCentre();
            GreyBox.SetAllColours(ColourData.TradeScreenGray);

            TextClr = new GameObject();
            if(ShadowBox ==null)
            {
                ShadowBox = new GameObject();
                ShadowBox.DrawRect = Game1.WHitePixelRect;
                ShadowBox.SetDrawOriginToCentre();
                ShadowBox.SetAllColours(ColourData.TradeScreenGray);
                ShadowBox.SetAlpha(0.5f);
            }

            SetAllColours(ColourData.TradeScreenGray);
            TextClr.SetAllColours(ColourData.TradeScreenGrayText);

            // Text id 10 is the fallback for any view type that isn't matched below. A sell button
            // uses id 1466 in landscape, the same text as a trade button, and 1465 in portrait.
            TextToWrite = Localization.GetText(10).ToUpper();
            if (ButtonType == FilterButton.FilterViewType.SellYouStuff)
            {
                if (Orientation.IsLandscape)
                {
                    TextToWrite = Localization.GetText(1466).ToUpper();
                }
                else
                {
                    TextToWrite = Localization.GetText(1465).ToUpper();
                }
            }
            else if (ButtonType == FilterButton.FilterViewType.TradeYourStuff)
            {
                TextToWrite = Localization.GetText(1466).ToUpper();
            }
            else if(ButtonType ==FilterButton.FilterViewType.All_Collection)
            {
                TextToWrite = Localization.GetText(1467).ToUpper();
            }
            Vector2 s = Vector2.Zero;
            SetPositionsOnRotate(YBase,ref s);
            // The lerper must exist before SetSelected runs, because SetSelected restarts it.
            lerper = new LerpHandler_Float();
            // ForceSwitch applies the colours and the lerp even when the requested state equals
            // the field's default of false.
            SetSelected(_Selected, true);
            if(JustCameFromDetailView)
            {
                // Passing the lerper's current target as both values leaves it no distance to
                // animate across.
                lerper.SetLerp(true, lerper.TargetValue, lerper.TargetValue, 3f);
            }
        }
        /// <summary>
        /// Pins the lerp to the end value for the requested state, 1 for selected and 0 otherwise,
        /// then forces SetSelected to recolour the button.
        /// </summary>
        public void ForceTransition(bool Selected)
        {
            if(Selected)
            {
                lerper.SetLerp(true, 1f, 1f, 3f, true);
            }
            else
            {
                lerper.SetLerp(true, 0f, 0f, 3f, true);
            }
            SetSelected(Selected, true);
        }
        public void SelectWithController(bool _SelectedWithController)
        {
            this.SelectedWithController = _SelectedWithController;
        }
        /// <summary>
        /// Selected buttons turn the grey box, the button colour and the text black, and unselected
        /// ones go back to the grey scheme. WhiteBox is never recoloured here, so a colour set by
        /// SetSecondary survives selection changes. The controller flag is cleared whether or not
        /// the state changed.
        /// </summary>
        public void SetSelected(bool _Selected,bool ForceSwitch = false,bool DeactivateControllerSelection = false)
        {
            if (Selected != _Selected || ForceSwitch)
            {
                Selected = _Selected;
                if (Selected)
                {
                    GreyBox.SetAllColours(Vector3.Zero);
                    SetAllColours(Vector3.Zero);
                    TextClr.SetAllColours(Vector3.Zero);
                }
                else
                {
                    GreyBox.SetAllColours(ColourData.TradeScreenGray);
                    TextClr.SetAllColours(ColourData.TradeScreenGrayText);
                    SetAllColours(ColourData.TradeScreenGray);
                }
                if (Selected)
                {
                    lerper.SetLerp(false, 1f, 0f, 3f, true);
                }
                else
                {
                    lerper.SetLerp(false, 0f, 1f, 3f, true);
                }
            }
            if(DeactivateControllerSelection)
            {
                this.IsControllerSelected = false;
            }
        }
        /// <summary>
        /// Returns true when the button was pressed during this update. Three routes count: a
        /// pending controller selection, a released tap inside the grey box, and a hover recorded
        /// on the previous update followed by an update with no touch.
        /// </summary>
        public bool UpdateItemsWantedButton(Vector2 Offset, Player player, float DeltaTime)
        {
            bool Passed = false;
            lerper.UpdateLerpHandler(DeltaTime);
            exclaimIcon.UpdateBasicFlashingExclaim(DeltaTime);
            if (ButtonType == FilterButton.FilterViewType.SellYouStuff)
            {
                // The exclaim flag is read from the player's shortcut array by view type. An
                // All_Collection button never sets it, so the flag stays false for that type.
                UseExclaim = player.exlaims.CurrentShortCuts[17];
            }
            else if (ButtonType == FilterButton.FilterViewType.TradeYourStuff)
            {
                UseExclaim = player.exlaims.CurrentShortCuts[16];
            }
            if(this.IsControllerSelected)
            {
                // The pending controller selection is consumed and the shared confirm flag is
                // cleared, so the press is reported only once.
                this.IsControllerSelected = false;
                player.inputmap.ConfirmPressed = false;
                Passed = true;
            }
            if(player.player.touchinput.ReleaseTapArray[0].X >0f)
            {
                if(MathStuff.CheckPointCollision(true, vLocation + Offset,1f, GrayBoxScale.X, GrayBoxScale.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    Passed = true;
                }
            }
            // At this point MouseOver still holds the previous update's result, so it must be
            // tested before it is reset below. These checks treat a touch X at or below zero as no
            // touch.
            if(MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
            {
                Passed = true;
            }
            MouseOver = false;
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0f)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1f, GrayBoxScale.X, GrayBoxScale.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
            }
            if(BlockArrowUpdate == false)
            {
                BlockArrowUpdate = true;
                arrowForcontroller.UpdateTutorialArrow(DeltaTime);
            }
            return Passed;
        }
        public void DrawItemsWanted(Vector2 Offset, bool BlockExclaim = false)
        {
            // A nonzero lift draws the shadow at the resting place and shifts everything else by
            // up to SelectedOffsetMax; for example, a lift of 0.5 shifts it by half that amount.
            if(lerper.Value !=0)
            {
                ShadowBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, GrayBoxScale);
                Offset -= (SelectedOffsetMax * lerper.Value);
            }
            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, GrayBoxScale);
            // Adjust scales how much border is taken off the white box. If Border were (8, 8) and
            // WhiteBoxScale (280, 40), adjust 1 would draw the box at (272, 32), adjust 0 at (280,
            // 40) and a hover's 2 at (264, 24). With a controller, the lift changes adjust by at
            // most 0.04; otherwise it moves adjust from 1 to 0.
            float adjust = 0f;
            if(FlagSettings.UsingController)
            {
                adjust = 1f - (lerper.Value * 0.04f);
            }
            else
            {
                adjust = 1f - (lerper.Value);
            }
            if(MouseOver)
            {
                adjust = 2f;
            }
            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, WhiteBoxScale- adjust*Border);
            if(UseExclaim && !BlockExclaim)
            {
                exclaimIcon.DrawExclaimIcon(vLocation + Offset + ThisExclaimOffset);
            }
            TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + Offset, TextClr.GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            // Drawing a controller-selected button in landscape reopens the shared arrow for the
            // next update.
            if (SelectedWithController && Orientation.IsLandscape)
            {
                BlockArrowUpdate = false;
                arrowForcontroller.DrawTutorialArrow(vLocation + Offset + ArrowContreolerOffset, false, AssetContainer.pointspritebatch);
            }
        }
        public void SetSecondary()
        {
            WhiteBox.SetAllColours(1f, 0.5647059f, 0f);
        }
        /// <summary>
        /// Recomputes the text scale, box sizes, location and offsets for the current orientation,
        /// and returns the grey box size through finalScale. Portrait shrinks sizes by the engine's
        /// portrait multiplier, and landscape stretches the box height by the upward screen ratio.
        /// </summary>
        public void SetPositionsOnRotate(float YBase , ref Vector2 finalScale)
        {
            this.scale = AssetContainer.TextScaleTwo;
            this.WhiteBoxScale = new Vector2(280f, 40f);
            if(!Orientation.IsLandscape)
            {
                scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * 1.5f;
                this.scale = AssetContainer.RecalculateTextScale(scale);
                WhiteBoxScale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            this.GrayBoxScale = WhiteBoxScale;

            float x = 160f;
            arrowForcontroller.SetPositionsOnRotate(2f);
            ArrowContreolerOffset.X = -110f;
            if (!Orientation.IsLandscape)
            {
                x = 160f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                x = OrientationMath.GetScaleToMatchRotation(x);
                this.vLocation = new Vector2(MobileDeviceFrame.LeftSpace + x, YBase + 35f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
            }
            else
            {
                this.vLocation = new Vector2(MobileDeviceFrame.LeftSpace + x, YBase + 30f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            if (!Orientation.IsLandscape)
            {
                WhiteBoxScale.X = OrientationMath.GetScaleToMatchRotation(WhiteBoxScale.X);
            }
            else
            {
                WhiteBoxScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            this.GrayBoxScale = WhiteBoxScale;
            // The border is the difference between the grey and white sizes, and it is the value
            // DrawItemsWanted scales.
            GrayBoxScale = SceneData.AddBorder(GrayBoxScale, 4f);
            // Sell and All_Collection buttons are mirrored to the right, so with reference width W
            // their X becomes W minus the left-side X. A landscape sell button then overrides that
            // X with a fixed 512.
            if (this.ButtonType == FilterButton.FilterViewType.SellYouStuff ||
                ButtonType == FilterButton.FilterViewType.All_Collection)
            {
                vLocation.X = Sengine.ReferenceScreenRes.X - vLocation.X;
            }
            if(Orientation.IsLandscape && this.ButtonType == FilterButton.FilterViewType.SellYouStuff)
            {
                vLocation.X = 512f;
            }
            SelectedOffsetMax = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5f, 5f));
            Border = GrayBoxScale - WhiteBoxScale;
            // The box is drawn centred, so half the white box size puts the exclaim at one of its
            // corners.
            ThisExclaimOffset = WhiteBoxScale * 0.5f;
            exclaimIcon.SetPositionsOnRotate();
            finalScale = GrayBoxScale;
        }
    }
}
