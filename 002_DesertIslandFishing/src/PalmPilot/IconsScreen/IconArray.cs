/*
 * Builds the home screen's grid of shortcut buttons, lays them out in rows for the current
 * orientation and reports which one was activated each frame. The constructor adds buttons in a
 * fixed order. Some features get a locked placeholder and others are left out entirely, and spawn
 * delays are staggered by list position. SetPositionsOnRotate sets PerRow and every button's
 * location, so it must run before the grid is shown and again after each rotation. SelectThis
 * highlights a button by list index, so which index belongs to which button depends on which
 * optional buttons were added.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.GameHUD;
using DeviceStuff = DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.IconsScreen
{
    class IconArray
    {
        /// <summary>
        /// List order is both the layout order and the index SelectThis uses. It holds between 6
        /// and 10 entries: Shop, Options, ConnectToFriends and Journal may be absent, and the other
        /// six always take a slot.
        /// </summary>
        public List<IconButton> iconbuttons;

        /// <summary>
        /// Columns per row; 0 until SetPositionsOnRotate runs.
        /// </summary>
        public int PerRow;

        public IconArray(Player player)
        {
            iconbuttons = new List<IconButton>();

            IconButton ib;

            // A Shop slot exists only when HasIAP is true. It is then the shop button if tappable,
            // otherwise a locked placeholder.
            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.Shop) && FlagSettings.HasIAP==true)
            {
                ib = new IconButton(IconButtonType.Shop, OriginDirection.None,player,true);
                iconbuttons.Add(ib);
            }
            else
            {
                if (FlagSettings.HasIAP == true)
                {
                    ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                    iconbuttons.Add(ib);
                }
            }

            // Options, ConnectToFriends and Journal get no placeholder, so when one is not
            // tappable every later button moves forward one slot.
            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.Options))
            {
                ib = new IconButton(IconButtonType.Options, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.ConnectToFriends))
            {
                ib = new IconButton(IconButtonType.ConnectToFriends, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            //if game has been unlocked then show
            if (player.collection.HasAnyGames(player) == true)
            {
                {
                    // This slot depends on owning any game rather than on the taskbar check;
                    // without one, a locked placeholder takes the slot.
                    ib = new IconButton(IconButtonType.MicroGames, OriginDirection.None, player, true);
                    iconbuttons.Add(ib);
                }
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.MusicPlayer))
            {
                // The music player needs the shortcut to be tappable and either the entry at
                // CDPlayerIndex caught at least once or the force-unlock flag set. Every other
                // case shows a locked icon.
                if (player.collection.collectionentries[GameFlags.CDPlayerIndex].HasBeenCaughtAtLeastOnce() == true || GameFlags.ForceUnlockCDPlayer == true)
                {
                    ib = new IconButton(IconButtonType.MusicPlayer, OriginDirection.None, player, true);
                    iconbuttons.Add(ib);
                }
                else
                {
                    ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                    iconbuttons.Add(ib);
                }
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.Journal))
            {
                ib = new IconButton(IconButtonType.Journal, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }


            // TackleBox, HeroSelect, FishMap and CustomizeIsland each keep their slot, showing a
            // locked icon when not tappable.
            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.TackleBox))
            {
                ib = new IconButton(IconButtonType.TackleBox, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.HeroSelect))
            {
                ib = new IconButton(IconButtonType.HeroSelect, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.FishMap))
            {
                ib = new IconButton(IconButtonType.FishMap, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            if (GameFlags.CanThisTaskBarShortCutBeTapped(IconButtonType.CustomizeIsland))
            {
                ib = new IconButton(IconButtonType.CustomizeIsland, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }
            else
            {
                ib = new IconButton(IconButtonType.UnknownLocked, OriginDirection.None, player, true);
                iconbuttons.Add(ib);
            }

            for(int i = 0;i < iconbuttons.Count; i++)
            {
                // Staggered pop-in: index 0 waits 0.1 seconds, index 1 waits 0.15 and index 4
                // waits 0.3, each 0.05 after the one before.
                iconbuttons[i].SetDelay((2f + i) * 0.05f);
            }
        }

        public void SelectThis(int Index_Selected, bool IsSelect)
        {
            // Acting only on a change plays the sound once, when a button becomes selected, and
            // not on every frame it stays selected. Deselecting is silent.
            if (iconbuttons[Index_Selected].IsSelectedWithController != IsSelect)
            {
                iconbuttons[Index_Selected].IsSelectedWithController = IsSelect;
                if (IsSelect) Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.MessageOpen);
            }
        }

        public IconButtonType UpdateIconArray(Vector2 Offset, Player player, float DeltaTime)
        {
            IconButtonType ThisType = IconButtonType.None;
            // Every button updates each frame, even after a hit. If several report true, the one
            // latest in the list wins; the result is None when none do.
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                if (iconbuttons[i].UpdateIconButton(player, DeltaTime, Offset)==true)
                {
                    ThisType = iconbuttons[i].iconbttontype;
                }
            }
            return ThisType;
        }

        public void DrawIconArray(Vector2 Offset)
        {
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                iconbuttons[i].DrawIconButton(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            // 3 columns in portrait and 5 in landscape, or 7 in landscape when the Steam scale
            // factor is exactly 0.5.
            PerRow = 3;
            if (SEngine.Orientation.IsLandscape == true) { PerRow = 5; if (FlagSettings.ScaleFactorForSteam==0.5f) PerRow = 7; }


            // Usable width is the reference screen width minus the frame's left space on both
            // sides.
            float DevisionSpace = SEngine.Sengine.ReferenceScreenRes.X- DeviceStuff.MobileDeviceFrame.LeftSpace * 2f;
            // Row pitch is 100 in portrait and is scaled by the upward ratio multiplier in
            // landscape, or is 70 with the 0.5 Steam scale.
            float yStep = 100f;

            if (SEngine.Orientation.IsLandscape == true) { yStep *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                if (FlagSettings.ScaleFactorForSteam == 0.5f) yStep = 70f;
            }

            // Each column is Spacek wide and a button sits at its centre, at X = LeftSpace + (x +
            // 0.5) * Spacek. With a usable width of 900 and 3 columns, buttons land at LeftSpace +
            // 150, 450 and 750.
            float Spacek = (DevisionSpace / PerRow);

            int y = 0;
            int x = 0;
            
            for (int i = 0; i < iconbuttons.Count; i++)
            {
                
                iconbuttons[i].SetPositionsOnRotate();
                this.iconbuttons[i].vLocation.X = Spacek*0.5f;
                this.iconbuttons[i].vLocation.X += x * Spacek;
                this.iconbuttons[i].vLocation.X += DeviceStuff.MobileDeviceFrame.LeftSpace;

                // Rows start 200 below the frame's top space.
                this.iconbuttons[i].vLocation.Y = DeviceStuff.MobileDeviceFrame.TopSpace + 200f;
                this.iconbuttons[i].vLocation.Y += y * yStep;

                x++;
                // Wraps to the next row after PerRow buttons, so 8 buttons at 3 per row fill rows
                // of 3, 3 and 2.
                if (x >= PerRow)
                {
                    x = 0;
                    y++;
                }
            }
            
        }
    }
}
