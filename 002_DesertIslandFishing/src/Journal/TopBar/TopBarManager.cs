/*
 * Lays out the journal's top bar by stacking the logo, the category shortcuts and a background
 * downward. It publishes the y where content below may start as YBase. JournalPageManager reads
 * YBase after this update each frame, and the bar lays itself out again on rotation.
 */
using SEngine;
using SEngine.Lerp;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.TopBar
{
    class TopBarManager
    {
        TradeLogo logo;
        TopBarBG topbarbg;
        CategoryShortCutManager categoryshortcutmanager;

        public float YBase;

        public TopBarManager(Player player)
        {
            logo = new TradeLogo();

            SetPositionsOnRotate(player);
        }

        public void SetView(Entries.CollectionViewMode collectionviewmode)
        {

        }

        public void UpdateTopBarManager(float DeltaTime, Player player, Vector2 Offset)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }

            logo.UpdateLogo();
            categoryshortcutmanager.UpdateCategoryShortCutManager(Offset, player, DeltaTime);
        }

        public void SwitchPage()
        {
        }

        public void DrawTopBarManager(Vector2 Offset)
        {
            topbarbg.DrawTopBarBG(Offset);
            logo.DrawLogo(Offset);
            categoryshortcutmanager.DrawCategoryShortCutManager(Offset);
        }

        /// <summary>
        /// Only the logo survives relayout. The shortcut manager and background are rebuilt each
        /// time, and each advances YBase by ref, in that order.
        /// </summary>
        void SetPositionsOnRotate(Player player)
        {
            logo.SetPositionsOnRotate();
            float YBase = logo.vLocation.Y;

            float Addition = logo.DrawRect.Height * logo.scale;

            // Landscape adds the logo's scaled height times the screen-ratio factor. Portrait adds
            // twice its unscaled height times the rotation differential, plus a 5-unit gap.
            if (Orientation.IsLandscape)
            {
                YBase += Addition * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                Addition = logo.DrawRect.Height * 2;
                Addition *= Sengine.BaseDownwardsDifferentialBetweenRotations;
                YBase += Addition;
                YBase += 5;
            }
            
            categoryshortcutmanager = new CategoryShortCutManager(player, ref YBase);
            topbarbg = new TopBarBG(ref YBase);

            this.YBase = YBase;
        }
    }
}
