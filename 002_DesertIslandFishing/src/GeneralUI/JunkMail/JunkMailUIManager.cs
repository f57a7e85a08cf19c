/*
 * Shows the junk mail counter icon in the HUD, sliding it in from the left, and swaps it for an
 * island ticket icon with flashing ready text when the ticket flag is set. The update detects
 * count changes, rebuilds the icon through Reset when the mode changes, and decides what a click
 * does. A ticket click switches to the treasure hunter and starts a CharacterSwap fade; a junk
 * mail click asks the caller to open an info box. Rotation, language switches and mode changes all
 * go through SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.GeneralUI.JunkMail
{
    class JunkMailUIManager : GameObject
    {
        GameObject TextObject;
        /// <summary>
        /// Its value runs from -1 to 0 and is multiplied by 800 for an X offset, so -1 places the
        /// icon 800 units left and -0.5 places it 400 left.
        /// </summary>
        LerpHandler_Float lerper;
        IconButton icon;

        /// <summary>
        /// Starts at 0, so the count check below first reacts once the count is nonzero.
        /// </summary>
        int LastValue;
        bool CanVisitIsland;
        string YTicketReady;

        TutorialArrow arrow;
        bool AllowClick;

        public JunkMailUIManager(Player player)
        {
            TextObject = new GameObject();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1, 0, 3f);
            CanVisitIsland = false;
            arrow = new TutorialArrow(true, true);

            // Reset creates the first icon, which every later update and draw uses.
            Reset(player);

            YTicketReady = SEngine.Localization.Localization.GetText(1566);
        }

        /// <summary>
        /// Returns Clicked
        /// </summary>
        public bool UpdateJunkMailUIManager(Player player, float DeltaTime, out bool OpenInfoBox)
        {
            bool Clicked = false;
            OpenInfoBox = false;
            //On Language Switch.
            if (TextSettings.LanguageSwitched)
            {
                // This manager clears the global flag after re-laying out, so the draw method,
                // which skips while the flag is set, draws again from then on.
                SetPositionsOnRotate();
                TextSettings.LanguageSwitched = false;
            }
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (!GameFlags.UI_JunkMailUIBlocked)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                bool LerpHandler_Out;
                Vector2 _lerpOffset = new Vector2(lerper.Value * 800f, 0f);

                arrow.UpdateTutorialArrow(DeltaTime);
                // Clicks count only while waiting to cast, switching to cast setup or at game
                // start, and not while the controller is casting.
                AllowClick = (player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.WaitingToCasst
                    || player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.SwitingToCastSetUp
                    || player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.GameStart);

                if ((AllowClick) && (player.livestats.IsControllerCasting))
                {
                    AllowClick = false;
                }
                //Check Icon button.
                Clicked = icon.UpdateIconButton(player, DeltaTime, _lerpOffset);
                if ((Clicked) && (!AllowClick))
                {
                    Clicked = false;
                }
                //Check Text.
                if (LastValue != player.stats.GetJunkMail(true, out LerpHandler_Out))
                {
                    // The count and ticket flag are read only when the count changes, so a flag
                    // change with an unchanged count is not seen here.
                    LastValue = player.stats.GetJunkMail(true, out LerpHandler_Out);
                    // With zero mail, ticket mode is left only when the flag is clear, and the
                    // text is dimmed to half alpha.
                    if (LastValue == 0)
                    {
                        if ((CanVisitIsland) && (!LerpHandler_Out))
                        {
                            CanVisitIsland = false;
                            Reset(player);
                        }
                        TextObject.SetAllColours(1, 1, 1);
                        TextObject.SetAlpha(0.5f);

                    }
                    else
                    {
                        // A set flag switches to ticket mode once; later count changes keep it
                        // without rebuilding the icon.
                        if (LerpHandler_Out)
                        {
                            //Change image.
                            if (!CanVisitIsland)
                            {
                                CanVisitIsland = LerpHandler_Out;
                                Reset(player);
                            }
                        }
                        else
                        {
                            if (CanVisitIsland != LerpHandler_Out)
                            {
                                CanVisitIsland = LerpHandler_Out;
                                Reset(player);
                            }
                            TextObject.SetAllColours(1, 1, 1);
                            TextObject.SetAlpha(1);
                        }
                    }
                }
            }
            //Only click the icon with 50 junk mail.
            if ((CanVisitIsland) & (Clicked))
            {
                // During a tutorial the ticket works only in the first junk mail tutorial.
                if ((!TutorialManager.TutorialIsActive) || (TutorialManager.activeTutorial == TutorialType.GotFirstJunkMail))
                {
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                    // The hero to return to is remembered, falling back to AlexSelkirk when the
                    // current hero is already the treasure hunter.
                    if (player.herocontainer.GetCurentlySelectedHero() != Post_Data.Hero_Or_FriendName.TreasureHunter)
                    {
                        player.livestats.CharacterBEforeTreasuer = player.herocontainer.GetCurentlySelectedHero();
                    }
                    else
                    {
                        player.livestats.CharacterBEforeTreasuer = Post_Data.Hero_Or_FriendName.AlexSelkirk;
                    }
                    player.herocontainer.SetSelectedFriendHero(Post_Data.Hero_Or_FriendName.TreasureHunter);
                    player.livestats.JustUsedTicketResetUI = true;
                }
            }
            else if ((Clicked) && (!CanVisitIsland) && (!TutorialManager.TutorialIsActive))
            {
                // A junk mail click outside tutorials opens the info box and asks the advert
                // manager to fetch interstitials.
                OpenInfoBox = true;
                SpringAdvert.AdvertManager.FetchInterstitials();
            }
            // Clicked is returned even when a tutorial blocked the action above.
            return Clicked;
        }

        /// <summary>
        /// Restarts the slide-in and replaces the icon with the ticket or junk mail type for the
        /// current mode; the new icon has no position yet, so layout is recomputed.
        /// </summary>
        void Reset(Player player)
        {
            //Reset the timer.
            lerper.SetLerp(true, -1f, 0f, 3f);
            if (CanVisitIsland)
            {
                icon = new IconButton(IconButtonType.IslandTicket, OriginDirection.None, player, false); 
            }
            else
            {
                icon = new IconButton(IconButtonType.JunkMail, OriginDirection.None, player, false);
            }
            SetPositionsOnRotate();
        }


        public void DrawJunkMailUIManager()
        {
            // Nothing is drawn in landscape, while blocked, or while a language switch is pending.
            if ((!GameFlags.UI_JunkMailUIBlocked) && (!Orientation.IsLandscape) && (!TextSettings.LanguageSwitched))
            {
                Vector2 _lerpOffset = new Vector2(lerper.Value * 800f, 0f);
                icon.DrawIconButton(_lerpOffset);
                if (CanVisitIsland)
                {
                    // The arrow appears only once the slide has fully ended (value exactly 0) and
                    // clicks are allowed.
                    if ((lerper.Value == 0) && (AllowClick))
                    {
                        arrow.DrawTutorialArrow(TextObject.vLocation + icon.vLocation + _lerpOffset, false, AssetContainer.pointspritebatch);
                    }
                    if (!TextSettings.UseArcadeOrOutlineFont)
                    {
                        // Alpha pulses as 0.5 plus half the shared flashing alpha, e.g. 0 gives
                        // 0.5 and 1 gives full fAlpha.
                        TextFunctions.DrawTextWithDropShadow(YTicketReady, TextObject.scale * TextSettings.NonArcadeOrOutlineExtraScale, TextObject.vLocation + icon.vLocation + _lerpOffset, TextObject.GetColour(), fAlpha * (0.5f + FlashingAlpha.Medium.fAlpha * 0.5f), AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(YTicketReady, TextObject.scale, TextObject.vLocation + icon.vLocation + _lerpOffset, TextObject.GetColour(), fAlpha * (0.5f + FlashingAlpha.Medium.fAlpha * 0.5f), AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
                    }
                }
                else
                {
                    // Shows the count against 50, e.g. 37/50.
                    TextFunctions.DrawTextWithDropShadow(LastValue + "/50", TextObject.scale, TextObject.vLocation + icon.vLocation + _lerpOffset, TextObject.GetColour(), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
                }
            }
        }

        public void SetPositionsOnRotate()
        {
            //Arrow.
            float _Scaler = 4f;
            // Reloaded here so a language switch changes the ready text.
            YTicketReady = SEngine.Localization.Localization.GetText(1566);
            if (Orientation.IsLandscape)
            {
                _Scaler *= FlagSettings.ScaleFactorForSteam;
            }
            arrow.SetPositionsOnRotate(_Scaler);
            arrow.DrawOrigin.X = 22;
            icon.SetPositionsOnRotate();
            TextObject.scale = OrientationMath.GetScaleToMatchRotation(1f);
            float _ExtraIconMult = 80f;
            // E.g. a multiplier of 1 gives 40 + 80 = 120, and 1.5 gives 40 + 120 = 160.
            float _yBonus = (120f - _ExtraIconMult) + (_ExtraIconMult) * Sengine.ScreenRatioUpwardsMultiplier.Y;
            float _yBonus2 = DesertIslandFishing.CatchOfTheDay.COD_UI.CatchOfTheDayIcon.CurrentVerticalOffset;
            float _lSin = GameHUD.GameHudManager.leftSideLerper.GetOffset();
            icon.vLocation = new Vector2(40 + _lSin, 50 + _yBonus + _yBonus2);
            // TextObject.vLocation is drawn added to the icon's location, so it acts as an offset
            // from the icon.
            TextObject.vLocation = new Vector2(40, 15 * Sengine.ScreenRationReductionMultiplier.Y);
            if (!Orientation.IsLandscape)
            {
                // Portrait replaces both landscape positions, without the screen ratio term.
                icon.vLocation = new Vector2((55 + _lSin) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 140 + _yBonus2);
                TextObject.vLocation = new Vector2(45 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 8);
            }
            else
            {
                // In landscape the text offset and scale grow by the Steam scale factor, as the
                // arrow's scale does above.
                TextObject.scale *= FlagSettings.ScaleFactorForSteam;
                TextObject.vLocation *= FlagSettings.ScaleFactorForSteam;
            }
        }

    }
}
