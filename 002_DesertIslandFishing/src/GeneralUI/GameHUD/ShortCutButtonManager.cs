/*
 * Manages the column of shortcut icon buttons along the right edge of the screen: the journal,
 * tackle box, hero select, fish map, palm pilot and aquarium, plus a shop icon when in-app
 * purchases are enabled. The positions are published in static fields so that other code can find
 * each icon. Each update frame first applies two static requests, a tutorial arrow refresh and a
 * pop animation on the icon that matches the last drop. It then moves the controller selection,
 * updates the buttons and returns the type of any icon that was pressed. LerpOff starts an exit,
 * and later update calls set LerpOffComplete once every icon has left the screen.
 */
using Microsoft.Xna.Framework;
using SEngine;

using System.Collections.Generic;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.GeneralUI.GameHUD
{
	internal class ShortCutButtonManager
	{
        /// <summary>
        /// Distance of the icon column from the right side of the reference screen. It is static
        /// and is rebuilt from 80 on every layout pass.
        /// </summary>
        internal static float XEdgePosition = 80f;

        /// <summary>
        /// A one-shot request from other code. The next update animates the icon that matches the
        /// last drop and then clears the flag.
        /// </summary>
        internal static bool PopTheJournal = false;
        /// <summary>
        /// A one-shot request to re-check every icon's tutorial arrow on the next update.
        /// </summary>
        internal static bool CheckArrows = false;

        List<IconButton> iconbuttons;
        /// <summary>
        /// True from LerpOff until an update finds that all icons are off screen.
        /// </summary>
        bool isExiting;

        /// <summary>
        /// Static copies of the icon positions, kept up to date by SetPositionsOnRotate.
        /// </summary>
        internal static Vector2 JournalLocation;
        internal static Vector2 PalmPilotLocation;
        internal static Vector2 FishMapLocation;
        internal static Vector2 PixonaLocation;
        internal static Vector2 TackleBoxLocation;
        internal static Vector2 AquariumLocation;
        internal static Vector2 ShopIconLocation;

        /// <summary>
        /// Index into iconbuttons of the icon highlighted for controller input, or -1 when none is
        /// highlighted.
        /// </summary>
        int ThisIsSelectedWithController;
        
		/// <summary>
		/// The list order set here is also the order used for controller navigation and for
		/// vertical layout. The positions written here are replaced by the SetPositionsOnRotate
		/// call at the end, which also fills AquariumLocation and ShopIconLocation.
		/// </summary>
		public  ShortCutButtonManager(Player player)
		{
            int shiftup = 50;
            iconbuttons = new List<IconButton>();

            IconButton thisbutton = new IconButton(IconButtonType.Journal, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 150 - shiftup);
            JournalLocation = thisbutton.vLocation;
            iconbuttons.Add(thisbutton);

            thisbutton = new IconButton(IconButtonType.TackleBox, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 250 - shiftup);
            TackleBoxLocation = thisbutton.vLocation;
            iconbuttons.Add(thisbutton);

            thisbutton = new IconButton(IconButtonType.HeroSelect, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 350 - shiftup);
            PixonaLocation = thisbutton.vLocation;
            iconbuttons.Add(thisbutton);

            thisbutton = new IconButton(IconButtonType.FishMap, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 450 - shiftup);
            FishMapLocation = thisbutton.vLocation;
            iconbuttons.Add(thisbutton);

            thisbutton = new IconButton(IconButtonType.PalmPilot, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 550 - shiftup);
            PalmPilotLocation = thisbutton.vLocation;
            iconbuttons.Add(thisbutton);

            thisbutton = new IconButton(IconButtonType.Aquarium, OriginDirection.Right_IsOffRightOfSCreen, player, true);
            thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 650 - shiftup);
            iconbuttons.Add(thisbutton);

            if (FlagSettings.HasIAP == true)
            {
                thisbutton = new IconButton(IconButtonType.ShopIcon, OriginDirection.Right_IsOffRightOfSCreen, player, true);
                thisbutton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, 750 - shiftup);
                iconbuttons.Add(thisbutton);
            }
            
            ThisIsSelectedWithController = -1;
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Returns IconButtonType.None when nothing was pressed. LerpOffComplete is only ever set
        /// to true here, never reset, so the caller has to clear it.
        /// </summary>
        public IconButtonType UpdateShortCutButtonManager(Player player, float DeltaTime, ref bool LerpOffComplete, bool ControllerButtonPressed,
            SEngine.Buttons.DirectionPressed directionpressed
            )
		{
            IconButtonType ThisPressed = IconButtonType.None;

            if (CheckArrows)
            {
                for (int i = 0; i < iconbuttons.Count; i++)
                {
                    iconbuttons[i].SetArrowForTutorials(player);
                }
                CheckArrows = false;
            }

            // Controller navigation runs before the buttons are updated, so a move made this frame
            // already counts in their update.
            UpdateControllerSelection(ControllerButtonPressed, directionpressed);

            if (PopTheJournal)
            {
                for (int i = 0; i < iconbuttons.Count; i++)
                {
                    // A palm pilot drop pops the palm pilot. A special drop pops the matching
                    // button, and any other drop type pops the journal.
                    if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.PalmPilot)
                    {
                        if (iconbuttons[i].iconbttontype == IconButtonType.PalmPilot)
                        {
                            iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.PalmPilot);
                            Tutorials.Individual.CatchingPalmPilot.IsCatchingPalm = false;
                        }
                    }
                    else
                    {
                        if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.FishMap)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.FishMap)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.FishMap);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.Journal)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.Journal)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.Journal);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.Pixona)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.HeroSelect)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.Pixona);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.TackleBox)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.TackleBox)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.TackleBox);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.Aquarium)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.Aquarium)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.Aquarium);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (player.livestats.FishDropFroLastCast.specialdrop == CatchCalculator.SpecialDrop.ShopIcon)
                        {
                            if (iconbuttons[i].iconbttontype == IconButtonType.ShopIcon)
                            {
                                iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.ShopIcon);
                                Tutorials.Individual.ShowFishMap.CatchingFishMap = false;
                            }
                        }
                        else if (iconbuttons[i].iconbttontype == IconButtonType.Journal)
                        {
                            iconbuttons[i].PopOnCatch(CatchCalculator.SpecialDrop.None);
                        }

                    }
                }
                PopTheJournal = false;
            }

            // If more than one icon reports a press in the same frame, the one latest in the list
            // wins.
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                if (iconbuttons[i].UpdateIconButton(player, DeltaTime, Vector2.Zero))
                {
                    ThisPressed = iconbuttons[i].iconbttontype;
                    // Moves the first recorded tap far off screen so it is used up by this icon.
                    player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -10000);
                }
            }

            // The exit finishes only once no icon at all is still on screen. Until then
            // LerpOffComplete is left as it was.
            if (isExiting == true) 
            {
                bool anyon = false;

                for(int i =0; i < iconbuttons.Count; i++)
                {
                    if(iconbuttons[i].IsOffScreen() == false)
                    {
                        anyon = true;
                    }
                }

                if (anyon == false)
                {
                    LerpOffComplete = true;
                    isExiting = false;
                }
            }

            // The layout is rebuilt when the device orientation flips.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            return ThisPressed;           
		}


        /// <summary>
        /// Right moves to the next selectable icon and wraps to the start of the list; any other
        /// direction moves to the previous one and wraps to the end. For example, with seven icons
        /// and icon 6 highlighted, Right finds nothing after 6, wraps to 0 and selects the first
        /// selectable icon from there. If no other icon can be selected, the highlight stays where
        /// it is.
        /// </summary>
        void UpdateControllerSelection(bool ControllerButtonPressed, SEngine.Buttons.DirectionPressed directionpressed)
        {
            if (FlagSettings.UsingController == true)
            {
                // If no icon can be selected, the index stays -1 and selection is tried again on
                // the next update.
                if (ThisIsSelectedWithController == -1)
                {
                    AutoSelectFirstAvialable();
                }
            }

            if (ControllerButtonPressed == true)
            {
                if (ThisIsSelectedWithController != -1)
                {
                    bool found = false;
                    if (directionpressed == SEngine.Buttons.DirectionPressed.Right)
                    {
                        // The loop starts at the current index but skips it, so the search really
                        // begins one place further on; the found flag keeps only the first match.
                        for (int i = ThisIsSelectedWithController; i < iconbuttons.Count; i++)
                        {
                            if (i != ThisIsSelectedWithController)
                            {
                                if (iconbuttons[i].CanBeSelected())
                                {
                                    if (found == false)
                                    {
                                        found = true;
                                        iconbuttons[i].IsSelectedWithController = true;
                                        iconbuttons[ThisIsSelectedWithController].IsSelectedWithController = false;
                                        ThisIsSelectedWithController = i;
                                    }
                                }
                            }
                        }

                        if (found == false)
                        {
                            // The wrap-around search covers only the icons before the current one,
                            // so the current icon is never chosen again.
                            for (int i = 0; i < ThisIsSelectedWithController; i++)
                            {
                                if (iconbuttons[i].CanBeSelected())
                                {
                                    if (found == false)
                                    {
                                        found = true;
                                        iconbuttons[i].IsSelectedWithController = true;
                                        iconbuttons[ThisIsSelectedWithController].IsSelectedWithController = false;
                                        ThisIsSelectedWithController = i;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the mirror of the Right search: it goes backwards from the icon
                        // before the current one down to index 0.
                        for (int i = ThisIsSelectedWithController; i > -1; i--)
                        {
                            if (i != ThisIsSelectedWithController)
                            {
                                if (iconbuttons[i].CanBeSelected())
                                {
                                    if (found == false)
                                    {
                                        found = true;
                                        iconbuttons[i].IsSelectedWithController = true;
                                        iconbuttons[ThisIsSelectedWithController].IsSelectedWithController = false;
                                        ThisIsSelectedWithController = i;
                                    }
                                }
                            }
                        }

                        if (found == false)
                        {
                            // The backward wrap covers the icons from the end of the list down to
                            // just after the current one.
                            for (int i = iconbuttons.Count - 1; i > ThisIsSelectedWithController; i--)
                            {
                                if (iconbuttons[i].CanBeSelected())
                                {
                                    if (found == false)
                                    {
                                        found = true;
                                        iconbuttons[i].IsSelectedWithController = true;
                                        iconbuttons[ThisIsSelectedWithController].IsSelectedWithController = false;
                                        ThisIsSelectedWithController = i;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Highlights the first icon in list order that can be selected and leaves the index at -1
        /// if there is none.
        /// </summary>
        void AutoSelectFirstAvialable()
        {
            bool found = false;
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                if (iconbuttons[i].CanBeSelected())
                {
                    if (found == false)
                    {
                        found = true;
                        ThisIsSelectedWithController = i;
                        iconbuttons[i].IsSelectedWithController = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the highlight on every icon. The next update with a controller in use will pick
        /// the first available icon again.
        /// </summary>
        public void DeselectAll()
        {
            ThisIsSelectedWithController = -1;
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                iconbuttons[i].IsSelectedWithController = false;
            }
        }
		

        /// <summary>
        /// Brings back only the journal icon and then lays out every icon again.
        /// </summary>
        public void LerpOnJournal()
        {
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                if (iconbuttons[i].iconbttontype == IconButtonType.Journal)
                {
                    iconbuttons[i].LerpOn(false);
                }
            }
            SetPositionsOnRotate();
        }

        public void LerpOn()
        {
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                iconbuttons[i].LerpOn(false);
            }
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Starts the exit tracked by isExiting. ForceInstant is passed on to every icon.
        /// </summary>
        public void LerpOff(bool ForceInstant)
        {
            isExiting = true;
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                iconbuttons[i].LerpOff(ForceInstant);
            }
        }
		

        public void DrawvShortCutButtonManager()
		{
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                iconbuttons[i].DrawIconButton(Vector2.Zero);
            }
        }

        /// <summary>
        /// Icon i goes to (reference width - XEdgePosition, BeforeOffSet + i * spacing). In
        /// landscape with a Steam scale and a screen ratio of 1, this gives Y values of 150, 250,
        /// 350 and so on down the list. With a Steam scale of 1.5, the first Y becomes 80 * 1.5 =
        /// 120 and the column moves 120 in from the edge.
        /// </summary>
        void SetPositionsOnRotate()
        {
            float BeforeOffSet = 150f;

            float inbetweenDistance = 100f;
            float scaley = AssetContainer.TextScaleOne;

            // Resetting XEdgePosition first keeps repeated rotations from multiplying the edge
            // distance again and again.
            XEdgePosition = 80f;

            if (Orientation.IsLandscape == false)
            {
                BeforeOffSet *= Sengine.BaseDownwardsDifferentialBetweenRotations;

                scaley = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f, false);
                scaley = AssetContainer.RecalculateTextScale(scaley);
                XEdgePosition *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                if(FlagSettings.ScaleFactorForSteam != 1f)
                {
                    // XEdgePosition still holds 80 at this point, so the top offset becomes 80
                    // times the Steam scale rather than 150.
                    BeforeOffSet = XEdgePosition * FlagSettings.ScaleFactorForSteam;
                }

                inbetweenDistance *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
                XEdgePosition *= FlagSettings.ScaleFactorForSteam;
            }

            for (int i = 0; i < iconbuttons.Count; i++)
            {
                // The scale is set before each icon's own SetPositionsOnRotate, and the column
                // position is written after it, so the manager's position is the one that stays.
                iconbuttons[i].scale = scaley;
                iconbuttons[i].SetPositionsOnRotate();
                iconbuttons[i].vLocation = new Vector2(Sengine.ReferenceScreenRes.X - XEdgePosition, BeforeOffSet + (inbetweenDistance * i));

                if (iconbuttons[i].iconbttontype == IconButtonType.Journal)
                {
                    JournalLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.TackleBox)
                {
                    TackleBoxLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.HeroSelect)
                {
                    PixonaLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.PalmPilot)
                {
                    PalmPilotLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.FishMap)
                {
                    FishMapLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.Aquarium)
                {
                    AquariumLocation = iconbuttons[i].vLocation;
                }
                else if (iconbuttons[i].iconbttontype == IconButtonType.ShopIcon)
                {
                    ShopIconLocation = iconbuttons[i].vLocation;
                }
            }
        }
	}
}
