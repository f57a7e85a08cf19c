/*
 * Manages a HUD icon button, built as JunkMail or IslandTicket depending on CanVisitIsland, that
 * slides in from the left and can carry a tutorial arrow. Before anything else, the update method
 * redoes the layout after a language switch or rotation. It returns true for a tap only when the
 * fishing state allows it and no tutorial is running. The layout places the icon below the Catch
 * of the Day icon and beside the left HUD column, with separate portrait and landscape positions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Overlays;
using SEngine.Localization;
using PixelCharacter;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.GameHUD;
namespace DesertIslandFishing.GeneralUI.COD
{
    class CatchOfTheDayUIManager
    {
        private GameObject TextObject;
        private LerpHandler_Float lerper;
        private IconButton icon;
        private int LastValue;
        private bool CanVisitIsland;
        private string HasReward;
        private TutorialArrow arrow;
        /// <summary>
        /// Set during update and read by draw, so the arrow follows the decision made by the last
        /// update.
        /// </summary>
        private bool AllowClick;
        public CatchOfTheDayUIManager(Player player)
        {
            this.TextObject = new GameObject();
            this.lerper = new LerpHandler_Float();
            // The icon's x offset is lerper.Value times 800. Starting at -1, it begins 800 units
            // to the left and slides to its place at 0; a value of -0.5, for example, puts it 400
            // units left.
            this.lerper.SetLerp(true, -1, 0, 3);
            this.CanVisitIsland = false;
            this.arrow = new TutorialArrow(true, true);
            // Reset calls SetPositionsOnRotate, which uses arrow and icon, so arrow has to exist
            // before this call.
            this.Reset(player);
            this.HasReward = Localization.GetText(1566);
        }
        public bool UpdateJunkMailUIManager(Player player, float DeltaTime, out bool OpenInfoBox)
        {
            bool retval = false;
            // OpenInfoBox is never set to true in this method.
            OpenInfoBox = false;
            if (TextSettings.LanguageSwitched)
			{
				this.SetPositionsOnRotate();
				TextSettings.LanguageSwitched = false;
			}
			if(Orientation.RotationFlippedThisFrame == true)
			{
				this.SetPositionsOnRotate();
			}
            if(GameFlags.UI_JunkMailUIBlocked == false)
            {
                this.lerper.UpdateLerpHandler(DeltaTime);
                Vector2 Offset = new Vector2(this.lerper.Value * 800, 0);
                this.arrow.UpdateTutorialArrow(DeltaTime);
                // Taps count only while waiting to cast, switching to the cast setup, or at game
                // start, and never while the controller is casting.
                this.AllowClick = (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingToCasst || 
                                player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.SwitingToCastSetUp ||
                                player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.GameStart);
                if(this.AllowClick == true && player.livestats.IsControllerCasting == true)
                {
                    this.AllowClick = false;
                }
                // The icon is updated on every unblocked frame, and its tap is dropped afterwards
                // if clicks are not allowed.
                retval = this.icon.UpdateIconButton(player, DeltaTime, Offset);
                if(retval == true && this.AllowClick == false)
                {
                    retval = false;
                }
            }
            // An active tutorial also cancels the tap.
            if(Tutorials.TutorialManager.TutorialIsActive == true & retval == true)
            {
                retval = false;
            }
            return retval;
        }
        private void Reset(Player player)
        {
            this.lerper.SetLerp(true, -1, 0, 3);
            // The icon type follows CanVisitIsland; each reset builds a new icon and lays it out.
            if(this.CanVisitIsland == true)
            {
                this.icon = new IconButton(IconButtonType.IslandTicket, OriginDirection.None, player, false);
            }
            else
            {
                this.icon = new IconButton(IconButtonType.JunkMail, OriginDirection.None, player, false);
            }
            this.SetPositionsOnRotate();
        }
        public void DrawCatchOfTheDayUIManager()
        {
            // Drawn only in portrait, when not blocked, and with no language switch pending.
            if (GameFlags.UI_JunkMailUIBlocked == false && Orientation.IsLandscape == false && TextSettings.LanguageSwitched == false)
            {
                Vector2 Offset = new Vector2(this.lerper.Value * 800, 0);
                this.icon.DrawIconButton(Offset);
                if(this.CanVisitIsland == true)
                {
                    // The arrow appears only once the slide has finished and taps are allowed.
                    if(this.lerper.Value == 0 && this.AllowClick == true)
                    {
                        this.arrow.DrawTutorialArrow(this.TextObject.vLocation + this.icon.vLocation + Offset, false, AssetContainer.pointspritebatch);
                    }
                }
            }
        }
        public void SetPositionsOnRotate()
        {
            float AddOnValue = 4;
            this.HasReward = Localization.GetText(1566);
            if (Orientation.IsLandscape == true)
            {
                // In landscape the arrow's extra value is multiplied by the Steam scale factor.
                AddOnValue *= FlagSettings.ScaleFactorForSteam;
            }
            this.arrow.SetPositionsOnRotate(AddOnValue);
            this.arrow.DrawOrigin.X = 22;
            this.icon.SetPositionsOnRotate();
            this.TextObject.scale = OrientationMath.GetScaleToMatchRotation(1, false);
            float MaxOffset = 120;
            // Reduces to 120 times the upward screen ratio multiplier; a multiplier of 1.5 gives
            // 180.
            float StartOffset = 120 - (MaxOffset) + (MaxOffset * Sengine.ScreenRatioUpwardsMultiplier.Y);
            float Offset = CatchOfTheDay.COD_UI.CatchOfTheDayIcon.CurrentVerticalOffset;
            float Offset2 = GameHudManager.leftSideLerper.GetOffset();
            // The landscape position adds the left HUD offset and the Catch of the Day icon's
            // vertical offset.
            this.icon.vLocation = new Vector2(40 + Offset2, 50 + StartOffset + Offset);
            this.TextObject.vLocation = new Vector2(40, 15 * Sengine.ScreenRationReductionMultiplier.Y);
            if (Orientation.IsLandscape == false)
            {
                // Portrait replaces both positions, leaves out StartOffset, and scales x by the
                // portrait width multiplier.
                this.icon.vLocation = new Vector2((55 + Offset2) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 140 + Offset);
                this.TextObject.vLocation = new Vector2(45 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 8);
            }
            else
            {
                // In landscape the text scale and position are both multiplied by the Steam scale
                // factor.
                this.TextObject.scale *= FlagSettings.ScaleFactorForSteam;
                this.TextObject.vLocation *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
