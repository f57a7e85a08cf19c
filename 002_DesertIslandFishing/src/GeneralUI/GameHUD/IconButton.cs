/*
 * Implements a HUD shortcut icon that slides between the screen and a point 200 units off one
 * edge, reports taps, and decorates itself with a tutorial arrow, a shared exclaim badge, pop
 * animations and a pressed-but-cannot effect. lerper holds the slide: 0 is fully on screen and is
 * the only state that accepts input, while 1 is fully off. Callers build it and call
 * SetPositionsOnRotate before drawing, because TranslatedScale, and so the drawn scale, is zero
 * until then. After that they call UpdateIconButton each frame, act when it returns true, and then
 * call DrawIconButton. Game flags decide both whether the icon may lerp on and whether a detected
 * tap is accepted.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using SEngine.Lerp;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD
{
    class IconButton : GameObject
    {
        LerpHandler_Float lerper;

        public IconButtonType iconbttontype;
        OriginDirection origindirection;

    

        /// <summary>
        /// A direction unit taken from OriginDirection; multiplied by lerper.Value and 200 to form
        /// ScrollOffset.
        /// </summary>
        Vector2Int LerpMultiplier;

        Vector2 ScrollOffset;

        TutorialArrow arrow;

        GameObject SelectedHighlight;
        bool CheckArrow;
        public bool IsSelectedWithController;

        /// <summary>
        /// One exclaim badge shared by every IconButton and created by the first constructor. Each
        /// button's update advances it, and each SetPositionsOnRotate resizes it to that button.
        /// </summary>
        static ExclaimIcon exclaim;
        bool HasExclaimAlert;

        /// <summary>
        /// Seconds left before the button updates or draws; set by SetDelay.
        /// </summary>
        float SpawnDelay;

        PopLerper poplerper;
        float BaseScale;
        /// <summary>
        /// The rotation-matched base scale from SetPositionsOnRotate, multiplied by both pop
        /// lerpers in DrawIconButton.
        /// </summary>
        float TranslatedScale;
        IconPressCannot iconcannot;
        PopLerper JournalCatchLerper;

        bool MouseOver;

        public IconButton(IconButtonType _iconbttontype, OriginDirection _origindirection, Player player, bool ForceLerpOn = true ) {
            if (exclaim == null)
            { exclaim = new ExclaimIcon(); }
            JournalCatchLerper = new PopLerper(1f, 1.5f, 1f, 0.4f, 0.2f,0, null);

            IsSelectedWithController = false;
            lerper = new LerpHandler_Float();
            iconbttontype = _iconbttontype;
            SelectedHighlight = new GameObject();
            SelectedHighlight.DrawRect = IconButtonData.GetIconRect(_iconbttontype, true);
            SelectedHighlight.SetDrawOriginToCentre();


            DrawRect = IconButtonData.GetIconRect(_iconbttontype, false);

            SetDrawOriginToCentre();
            origindirection = _origindirection;
            // None gives (0,0), so that icon never moves with the lerper, although the lerper
            // value still gates input.
            switch (origindirection)
            {
                case OriginDirection.Up_IsOffTopOfScreen:
                    LerpMultiplier = new Vector2Int(0, -1);
                    break;
                case OriginDirection.Right_IsOffRightOfSCreen:
                    LerpMultiplier = new Vector2Int(1, 0);
                    break;
                case OriginDirection.Down_IsOffBottomOfSCreen:
                    LerpMultiplier = new Vector2Int(0, 1);
                    break;
                case OriginDirection.Left_IsOffLeftOfScreen:
                    LerpMultiplier = new Vector2Int(-1, 0);
                    break;
                case OriginDirection.None:
                    LerpMultiplier = new Vector2Int(0, 0);
                    break;
            }

            scale = AssetContainer.TextScaleOne;

            if (ForceLerpOn)
            {
                // When the flags forbid lerping on, the slide is pinned at 1 (off screen); LerpOn
                // then does nothing for the same reason.
                if ( !GameFlags.CanThisLerpOn(_iconbttontype) )
                { lerper.SetLerp(true, 1f, 1f, 3f); }

                LerpOn();
             }

            SetArrowForTutorials(player);

            SelectedHighlight.scale = scale;
            SpawnDelay = 0f;

            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f,0, null);
            // Marked complete so a freshly built button does not pop; SetDelay replaces it with an
            // unfinished one.
            poplerper.SetComplete();

            iconcannot = new IconPressCannot();

            if (_iconbttontype == IconButtonType.UnknownLocked) {
                SetAlpha(0.3f);
            }
        }

        public void SetDelay(float _SpawnDelay) {
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f,0, null);
            SpawnDelay = _SpawnDelay;
        }

        public bool CanBeSelected() {
            // Selectable only when fully slid on and when the flags allow tapping this type.
            return lerper.Value == 0f  && GameFlags.AllowTap(iconbttontype);
        }
        public void SetArrowForTutorials( Player player)
        {
            // Creates an inactive arrow only for the six listed types whose tutorial is not yet
            // completed (TackleBox also when GameFlags.ForceArrowOnTackleBox is set). CheckArrow
            // is set along with it, so update and draw touch arrow only when it exists.
            if (iconbttontype == IconButtonType.FishMap)
            {
                if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.ShowFishMap))
                {
                    CheckArrow = true;
                    arrow = new TutorialArrow(true, false);
                    arrow.bActive = false;
                }
            }
            else if (iconbttontype == IconButtonType.HeroSelect)
            {
                if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.PixonaRevealed))
                {
                    CheckArrow = true;
                    arrow = new TutorialArrow(true, false);
                    arrow.bActive = false;
                }
            } else if ( (iconbttontype == IconButtonType.TackleBox) ) {
                if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop) || GameFlags.ForceArrowOnTackleBox ) {
                    CheckArrow = true;
                    arrow = new TutorialArrow(true, false);
                    arrow.bActive = false;
                }
            } else if ( (iconbttontype == IconButtonType.Journal) ){

                if ( !player.stats.HasThisTutorialBeenCompleted( TutorialType.LevelUp_SetComplete) ) {
                    CheckArrow = true;
                    arrow = new TutorialArrow(true, false);
                    arrow.bActive = false;
                }
            } else if ( (iconbttontype == IconButtonType.Aquarium) ) {

                if ( !player.stats.HasThisTutorialBeenCompleted( TutorialType.HasRevealedAquarium )) {
                    CheckArrow = true;
                    arrow = new TutorialArrow(true, false);
                    arrow.bActive = false;
                }
            } else if ( (iconbttontype == IconButtonType.ShopIcon) && !player.stats.HasThisTutorialBeenCompleted(TutorialType.ShopIconTutorial) ) {
                CheckArrow = true;
                arrow = new TutorialArrow(true, false);
                arrow.bActive = false;

            }

            if (arrow != null)
            {
                // An arrow offset of 4, enlarged by the Steam factor in landscape;
                // SetPositionsOnRotate later uses 5 without that factor.
                float offset = 4;
                if (Orientation.IsLandscape) 
                {
                    offset *= FlagSettings.ScaleFactorForSteam; 
                }
                arrow.SetPositionsOnRotate(offset);
            }
        }

        public bool IsOffScreen() {
            // A button at 1 whose target is already 0 is on its way back and does not count as off
            // screen.
            if (lerper.Value >= 1f && lerper.TargetValue != 0f)
            { return true; }

            return false;
        }



        public void PopOnCatch( SpecialDrop specialdrop) 
        {
            // Every listed drop, including None, restarts the catch pop and snaps the slide to 0
            // so the icon shows at once. None also enables the palm pilot, and enables the shop
            // icon when the shop is set always open. Pixona, TackleBox, Aquarium and ShopIcon each
            // start their matching tutorial.
            if ( specialdrop == SpecialDrop.None )
            {
                JournalCatchLerper = new PopLerper(0f, 1.3f);
                lerper.SetLerp(true, 0f, 0f, 3f, true);
                GameFlags.UI_PalmPilotEnabled = true;

                if (FlagSettings.ShiftShopToAlwaysOpen)
                {
                    GameFlags.UI_BlockShopIconTap = false;
                    GameFlags.UI_ShopIconEnabled = true;
                }
                return;
            }
            else if ( specialdrop == SpecialDrop.Journal )
            { 
                JournalCatchLerper = new PopLerper(0f, 1.3f); 
                lerper.SetLerp(true, 0f, 0f, 3f, true); 
                return; 
            }
            else if ( specialdrop == SpecialDrop.FishMap )
            { 
                JournalCatchLerper = new PopLerper(0f, 1.3f);
                lerper.SetLerp(true, 0f, 0f, 3f, true);
                return;
            }
            else if ( specialdrop == SpecialDrop.Pixona )
            { JournalCatchLerper = new PopLerper(0f, 1.3f);
                lerper.SetLerp(true, 0f, 0f, 3f, true);
                TutorialManager.ActivateTutorial(TutorialType.PixonaRevealed );
                return;
            }
            else if ( specialdrop == SpecialDrop.TackleBox )
            { JournalCatchLerper = new PopLerper(0f, 1.3f);
                lerper.SetLerp(true, 0f, 0f, 3f, true);
                TutorialManager.ActivateTutorial(TutorialType.OpenShop );
                return;
            }
            else if (specialdrop == SpecialDrop.Aquarium)
            {
                JournalCatchLerper = new PopLerper(0f, 1.3f);
                lerper.SetLerp(true, 0f, 0f, 3f, true);
                TutorialManager.ActivateTutorial(TutorialType.HasRevealedAquarium);
                return;
            }
            else if ( specialdrop == SpecialDrop.ShopIcon )
            {
                
                    JournalCatchLerper = new PopLerper(0f, 1.3f);
                    lerper.SetLerp(true, 0f, 0f, 3f, true);
                    TutorialManager.ActivateTutorial(TutorialType.ShopIconTutorial );
                    return;
            }
            // Any other drop only restarts the catch pop, with a different first argument, and
            // leaves the slide as it is.
            JournalCatchLerper = new PopLerper(0.8f, 1.3f); return; 
        }

        public void LerpOn( bool ForceToStart = true) {
            // Gated by the flags; the forced form restarts the slide from 1, and both forms target
            // 0.
            if (GameFlags.CanThisLerpOn(iconbttontype))
            {
                if (lerper.Value > 1f || ForceToStart)
                { lerper.SetLerp(true, 1f, 0f, 3f, true); }
                else
                { lerper.SetLerp(false, 1f, 0f); }
            }
        }

        /// <summary>
        /// Unlike LerpOn, this is not gated by game flags. ForceInstant pins the value at 1;
        /// otherwise the target becomes 1.
        /// </summary>
        public void LerpOff( bool ForceInstant ) {
  
                if (ForceInstant)
                { lerper.SetLerp(true, 1f, 1f); }
                else
                { lerper.SetLerp(false, 0f, 1f); }
         }

        public void PressedButCannot()
        {
            iconcannot.ActivatePressCannot();
        }

        public bool UpdateIconButton(Player player, float DeltaTime, Vector2 ExtraOffset ) {

            // A flag can replace the frame time with GameFlags.ReferencedDeltaTime.
            if (GameFlags.ForceUpdateFishObject) { DeltaTime = GameFlags.ReferencedDeltaTime; }

            // While delayed, nothing else advances, including the slide, and no tap is reported.
            if (SpawnDelay > 0f) 
            { SpawnDelay -= DeltaTime;  return false; }

            JournalCatchLerper.OnUpdate(DeltaTime);

            
            bool temp = false;

            exclaim.UpdateExclaimIcon(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
            poplerper.OnUpdate(DeltaTime);

            // For example, a Right origin at value 0.5 gives (100, 0); at 0 the offset is zero.
            ScrollOffset = new Vector2(lerper.Value * LerpMultiplier.X * 200, lerper.Value * LerpMultiplier.Y * 200);



            bool OldMouseOver = MouseOver;

            MouseOver = false;
            // Input is read only when fully on screen, where ScrollOffset is zero, so the hit
            // tests use vLocation plus ExtraOffset alone.
            if (lerper.Value == 0f)
            {
                bool mytemp = false;
                // A negative X in the first touch location means no pointer. With the new
                // mouse-over function, losing the pointer after hovering last frame counts as a
                // tap.
                if (FlagSettings.UseNewMouseOverFunction && OldMouseOver)
                {
                    if (player.player.touchinput.MultiTouchTouchLocations[0].X < 0f) 
                    {
                        MouseOver = false;
                        mytemp = true;
                    }
                }

                if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0f )
                {
                    // The hit test uses the current scale, which DrawIconButton last set,
                    // including pop and hover enlargement.
                    if (MathStuff.CheckPointCollision(true, vLocation + ExtraOffset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        player.livestats.TouchedAnIcon = true;
                        MouseOver = true;
                    }
                }

                temp = mytemp;

                // A release tap overrides the earlier result with its own hit test; in portrait,
                // the height is scaled by ScreenRationReductionMultiplier.Y.
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0f )
                {
                    float multiplier = 1f;
                    if (!Orientation.IsLandscape)
                    { multiplier = Sengine.ScreenRationReductionMultiplier.Y; }


                    temp = MathStuff.CheckPointCollision(true, vLocation + ExtraOffset, scale, DrawRect.Width, multiplier * DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);
                }

                // Controller confirm on the selected button counts as a tap while waiting to cast
                // or in the main menu, unless the controller is casting. In the catch result it
                // counts only when the results banner is off screen.
                if ( player.inputmap.ConfirmPressed && IsSelectedWithController ) {
               

                    if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingToCasst 
                        || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.MainMenu ) 
                    {
                       
                        if ( !player.livestats.IsControllerCasting ) 
                        {  temp = true; }

                    } else if ( player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CatchResult )
                    {                     
                        if ( lerper.Value == 0 && !player.livestats.ResultsBannerIsOnScreen ) 
                        {  temp = true; }
                    }

                }

            }


            iconcannot.UpaateIconPressCannot();
            if (CheckArrow) {
                // The arrow is switched off every frame and only turned back on and animated while
                // its show flag is set and the matching tutorial is active; the tackle box arrow
                // serves four tutorials.
                arrow.bActive = false;
               if (ShowFishMap.SHowTheArrowForFishMap && iconbttontype == IconButtonType.FishMap && TutorialManager.activeTutorial == TutorialType.ShowFishMap)
               {
                    arrow.bActive = true;
                    arrow.UpdateTutorialArrow(DeltaTime);

               }
               else if (OpenShop.SHowTheArrowForOpenShop && iconbttontype == IconButtonType.TackleBox) 
               {
                    if (TutorialManager.activeTutorial == TutorialType.OpenShop ||
                        TutorialManager.activeTutorial == TutorialType.RevealeBasicBait ||
                        TutorialManager.activeTutorial == TutorialType.UnlockHooks||
                        TutorialManager.activeTutorial == TutorialType.HasUnlockedExpertBait)
                    {
                        arrow.bActive = true;
                        arrow.UpdateTutorialArrow(DeltaTime);
                    }
                } else if (LevelUpYourself.SHowTheArrowForJournalSelect &&  iconbttontype == IconButtonType.Journal && TutorialManager.activeTutorial == TutorialType.LevelUp_SetComplete) {
                    arrow.bActive = true;
                    arrow.UpdateTutorialArrow(DeltaTime);
                }
                else if (RevealCharacterSelect.SHowTheArrowForHeroSelect && iconbttontype == IconButtonType.HeroSelect && TutorialManager.activeTutorial == TutorialType.PixonaRevealed)
                {
                    arrow.bActive = true;
                    arrow.UpdateTutorialArrow(DeltaTime);
                }
                else if (AquariumIntroduction.ShowAquariumArrow && iconbttontype == IconButtonType.Aquarium && TutorialManager.activeTutorial == TutorialType.HasRevealedAquarium)
                {
                    arrow.bActive = true;
                    arrow.UpdateTutorialArrow(DeltaTime);
                }
                else if (ShopIconTutorial.ShowShopIconArrow && iconbttontype == IconButtonType.ShopIcon 
                    && TutorialManager.activeTutorial == TutorialType.ShopIconTutorial)
                {
                    arrow.bActive = true;
                    arrow.UpdateTutorialArrow(DeltaTime);
                }


            }

            CheckExclaims(player);

        
            // A detected tap is returned only when the flags allow tapping this type; otherwise it
            // triggers the pressed-but-cannot effect and returns false.
            if ( temp && GameFlags.AllowTap(iconbttontype) )
            { return true; }
            else if (temp) 
             { PressedButCannot();  }


            return false; }

        private void CheckExclaims(Player player) {
            // Each listed type reads a fixed slot of player.exlaims.CurrentShortCuts; other types
            // keep HasExclaimAlert as it was, which is false by default.
            switch (iconbttontype)
            {
                case IconButtonType.MusicPlayer:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[0];
                    break;
                case IconButtonType.MicroGames:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[1];
                    break;
                case IconButtonType.Journal:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[11];
                    break;
                case IconButtonType.FishMap:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[12];
                    break;
                case IconButtonType.PalmPilot:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[13];
                    break;
                case IconButtonType.HeroSelect:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[15];
                    break;
                case IconButtonType.TackleBox:
                    HasExclaimAlert = player.exlaims.CurrentShortCuts[14];
                    break;

            }
        }

        public void DrawIconButton(Vector2 ExtraOffset) {

            if (SpawnDelay > 0f)
            { return; }

            // Recomputed on every draw, overwriting any earlier scale; the next UpdateIconButton
            // hit-tests against this value.
            scale = TranslatedScale * poplerper.CurrentValue * JournalCatchLerper.CurrentValue;

            // The Journal icon is skipped on draw calls where the shared exclaim reports that it
            // will not draw, so the icon and badge show together.
            if (HasExclaimAlert && iconbttontype == IconButtonType.Journal &&
                !exclaim.getWillDrawDuringDrawCall())
            { return; }

            // Hover or controller selection enlarges the icon by 1.1 in portrait and 1.2 in
            // landscape. The highlight sprite is drawn first at the same scale, so the icon sits
            // on top.
            if (IsSelectedWithController || MouseOver )
            {
                float temp = 1.1f;
                if (Orientation.IsLandscape)
                { temp = 1.2f; }


                scale *= temp;

                SelectedHighlight.scale = scale;

                SelectedHighlight.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + ScrollOffset + ExtraOffset);
             }

            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ScrollOffset + ExtraOffset);
            // The arrow is drawn 50 rotation-scaled units left of the icon, and only while there
            // is no horizontal slide.
            if (CheckArrow && arrow.bActive && ScrollOffset.X == 0 )
            {
                float offset = 50;

                arrow.DrawTutorialArrow(ScrollOffset + vLocation + new Vector2(-Rendering.OrientationMath.GetScaleToMatchRotation(offset, false),0) + ExtraOffset, false);
            }

            if ( HasExclaimAlert )
            { exclaim.DrawExclaimIcon(ExtraOffset + vLocation + ScrollOffset, scale); }

          

                iconcannot.DrawIconPressCannot(ScrollOffset + ExtraOffset + vLocation);
        }

        

        public void SetPositionsOnRotate() {
            TranslatedScale =  Rendering.OrientationMath.GetScaleToMatchRotation(1f, false);
            if ( Orientation.IsLandscape )
            { TranslatedScale *= FlagSettings.ScaleFactorForSteam; }
       

            iconcannot.SetPositionsOnRotate();

            if (exclaim != null)
            {
                // The exclaim is placed against this button's scaled size, e.g. a 40x40 rect at
                // scale 1.5 gives 60x60.
                Vector2 ParentSize = new Vector2(DrawRect.Width * TranslatedScale, DrawRect.Height * TranslatedScale);
                exclaim.SetPositionsOnRotation(ParentSize, true);
            }

            if (arrow != null)
            {
                arrow.SetPositionsOnRotate(5f);
            }

         
        }
    }
}
