/*
 * Shows the Catch of the Day shortcut in the HUD while the event is active: a framed fish sprite
 * with the player's score or a localized label, plus a tappable IconButton that switches the game
 * to the event info screen. A lerper slides the icon down by up to VertOffset and publishes that
 * amount in the static CurrentVerticalOffset. Whenever that offset changes, UpdateCOD reports it
 * through refreshOtherUI so that other HUD pieces can reposition. SetPositionsOnRotate recomputes
 * every position; it runs on creation, on each step of the slide, and on rotation.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.GameHUD;
using SEngine;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
    class CatchOfTheDayIcon
    {
        float VertOffset = 70f;
        /// <summary>
        /// Shared with other HUD code. It is forced to 0 when the event is inactive or the player
        /// is on Treasure Island; otherwise it is lerper.Value * VertOffset, e.g. a value of 0.5
        /// gives 35.
        /// </summary>
        public static float CurrentVerticalOffset = 0f;

        LerpHandler_Float lerper;

        IconButton icon;

        Vector2 Offset;

        GameObject TextObject;

        GameObject fakeicon;

        GameObject icoFrame;

        float timer;

        bool tisland;

        /// <summary>
        /// The most recently constructed instance, used by ResetIcon; it stays null until one is
        /// built.
        /// </summary>
        static CatchOfTheDayIcon Current;

        /// <summary>
        /// Shows the fish of the new event on the icon in use.
        /// </summary>
        internal static void ResetIcon(Player player)
        {
            // Does nothing when no instance exists; otherwise it reads the sprite rectangle of the
            // fish indexed by COD_Status.CODid.
            if (Current != null)
            {
                Current.fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid].IconRect;
            }
        }

        public CatchOfTheDayIcon(Player player) {
            Current = this;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 1f, 3f);


            // Published before SetPositionsOnRotate runs below, because that method reads it for
            // the icon's Y position.
            CurrentVerticalOffset = lerper.Value * VertOffset;

            // Must exist before SetPositionsOnRotate is called, since that method positions it
            // first.
            icon = new IconButton(IconButtonType.CODIcon, OriginDirection.None, player);
            TextObject = new GameObject();

            fakeicon = new GameObject();
            icoFrame = new GameObject();

            SetPositionsOnRotate();
        }

        public void UpdateCOD(float DeltaTime, Player player, out bool refreshOtherUI) {

            refreshOtherUI = false;

            if (COD_Status.catchOfTheDayIsActive) {

                // The slide advances only while unfinished and only when the game flags allow this
                // icon to lerp on. Each step changes the shared offset, so the caller is told to
                // refresh and positions are recomputed.
                if (lerper.Value != lerper.TargetValue) {
                    if ( GameFlags.CanThisLerpOn(IconButtonType.CODIcon) ) {
                        lerper.UpdateLerpHandler(DeltaTime);

                        CurrentVerticalOffset = lerper.Value * VertOffset;

                        refreshOtherUI = true;
                        SetPositionsOnRotate();
                    }
                 }

                if (Orientation.RotationFlippedThisFrame) {
                    SetPositionsOnRotate();
                }

                // Taps are only checked outside the fishing game or while waiting to cast;
                // otherwise the IconButton is not updated at all, so its own animations pause.
                if (Game1.gamestate != GAMESTATE.FishingGame || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingToCasst ) {

                    if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.CODIcon)) {
                        if (icon.UpdateIconButton(player, DeltaTime, Offset)) {

                            // A tap accepted by the button queues the info screen and forces the
                            // state-switch check.
                            Game1.SetNextGameState(GAMESTATE.ShowCODInfoSetUp );

                            Game1.ForceCheckStateSwitch = true;
                        }
                    }
                }

                // Refreshed every active frame so the sprite follows COD_Status.CODid when the
                // event changes.
                fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid].IconRect;
            } else {
                     CurrentVerticalOffset = 0f;
            }

            // Entering Treasure Island drops the offset to 0 once and returns early; leaving
            // restores the lerped offset. tisland makes each transition fire only once, and Draw
            // hides the icon on that island.
            if (!tisland && GameFlags.GetIslandName() == WorldRenderer.Island.IslandName.TreasureIsland) {
                tisland = true;
                CurrentVerticalOffset = 0;
                refreshOtherUI = true; return;
            } else if (tisland && GameFlags.GetIslandName() != WorldRenderer.Island.IslandName.TreasureIsland) {
                    tisland = false;
                    CurrentVerticalOffset = lerper.Value * VertOffset;
                    refreshOtherUI = true;

            }

        }

        public void Draw() {

            if (COD_Status.catchOfTheDayIsActive && GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.CODIcon) )
            {
                if (GameFlags.GetIslandName() == WorldRenderer.Island.IslandName.TreasureIsland) { return; }
                // Only portrait draws anything. The order is frame, then fish sprite, then text on
                // top.
                if ( !Orientation.IsLandscape )
                {
                    icoFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Vector2.Zero);
                    fakeicon.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Vector2.Zero);


                    // Joined players see their score; others see localized text 2004, and the
                    // non-arcade font is scaled up by TextSettings.NonArcadeOrOutlineExtraScale.
                    if (COD_Status.joined)
                    {
                        TextFunctions.DrawTextWithDropShadow(Convert.ToString(COD_Status.myscore), TextObject.scale, TextObject.vLocation + icon.vLocation + Offset, TextObject.GetColour(), 1f, AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
                    }
                    else if ( !TextSettings.UseArcadeOrOutlineFont )
                     {
                            TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(2004), TextObject.scale * TextSettings.NonArcadeOrOutlineExtraScale, TextObject.vLocation + icon.vLocation + Offset, TextObject.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

                         }
                         else
                         {
                            TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(2004), TextObject.scale, TextObject.vLocation + icon.vLocation + Offset, TextObject.GetColour(), 1f, AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
                         }

             
                }
            }
        }

        public void SetPositionsOnRotate() {
            icon.SetPositionsOnRotate();
            TextObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1.2f, false);

            icoFrame.DrawRect = new Rectangle(631, 0, 52, 51);

            // The left-side HUD slide shifts the icon horizontally unless the player has joined.
            // For example, at a left-side lerper value of 1, GetOffset is -500 and X becomes -436
            // times the portrait width multiplier.
            float LLerpOffset = GeneralUI.GameHUD.GameHudManager.leftSideLerper.GetOffset();
            if (COD_Status.joined)
            { LLerpOffset = 0; }

            // Y is -30 plus the shared offset, so a completed slide puts the icon at Y 40.
            icon.vLocation = new Vector2((64 + LLerpOffset) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -30 + CurrentVerticalOffset);
            fakeicon.vLocation = icon.vLocation;
            fakeicon.SetDrawOriginToCentre();
            fakeicon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1.5f, false);

            // The frame sits 9 right and 5 down from the fish sprite, and both are drawn around
            // their centres.
            icoFrame.vLocation = fakeicon.vLocation + new Vector2(9f, 5f);
            icoFrame.SetDrawOriginToCentre();
            icoFrame.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2f, false);

            // Text position is relative; Draw adds the icon's location and Offset to it.
            TextObject.vLocation = new Vector2(85 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -8);

            // In landscape, both the text scale and its relative position grow by the Steam scale
            // factor.
            if (Orientation.IsLandscape)
            {
                TextObject.scale *= FlagSettings.ScaleFactorForSteam;
                TextObject.vLocation *= FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                icon.vLocation = new Vector2((64 + LLerpOffset) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -30 + CurrentVerticalOffset);

                TextObject.vLocation = new Vector2(85 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -8);
            }
        }


    }

}
