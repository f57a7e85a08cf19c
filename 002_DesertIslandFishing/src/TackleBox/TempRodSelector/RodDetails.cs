/*
 * Builds four text lines about the current hero's selected rod: its localized name, max depth,
 * cast time and handling. Each line is paired with a GameObject holding its position, scale and
 * colour. The strings are built once in the constructor, so later rod changes only show in a new
 * instance. SetPositionsOnRotate stacks the lines under the title, and DrawRodDetails draws each
 * one with a drop shadow.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using DesertIslandFishing.Rods;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.TackleBox.TempRodSelector
{
    class RodDetails
    {
        /// <summary>
        /// RodStrings[i] is drawn with Titles[i]; both lists are filled in the same order and the
        /// draw loop counts by Titles.
        /// </summary>
        System.Collections.Generic.List<string> RodStrings;
        System.Collections.Generic.List<GameObject> Titles;
        Vector2 Position;

        public RodDetails(Player player)
        {
            RodStrings = new System.Collections.Generic.List<string>();
            Titles = new System.Collections.Generic.List<GameObject>();

            player.herocontainer.GetCurrentHerosRodIndex(player);
            string Current = Localization.GetText(RodData.rod_entries[player.herocontainer.GetCurrentHerosRodIndex(player)].StringID);

            RodStrings.Add(Current);
            Titles.Add(new GameObject());

            // Max depth is the line length reported by the selected hero's rod info.
            int NumberFish = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetLineLength(true, player.herocontainer.GetSelectedHero());
            RodStrings.Add("MAX DEPTH: " + NumberFish);
            Titles.Add(new GameObject());

            RodStrings.Add("Cast Time: " + player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetSafeTime(player.herocontainer.GetCurrentHerosRodIndex(player)));
            Titles.Add(new GameObject());
			
			RodStrings.Add("Handling: " + player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetSelectedHeroPerfectWidth(player));
			Titles.Add(new GameObject());

            for (int loop = 0; loop < Titles.Count; loop++)
            {
                // Every line is set to black.
                Titles[loop].SetAllColours(0, 0, 0);
            }

            SetPositionsOnRotate();
        }

        public void UpdateRodDetails()
        {

        }

        public void DrawRodDetails(Vector2 Offset)
        {
            Offset += Position;
            for (int loop = 0; loop < Titles.Count; loop++)
            {
                TextFunctions.DrawTextWithDropShadow(RodStrings[loop], Titles[loop].scale, (Titles[loop].vLocation + Offset),
                    Titles[loop].GetColour(), Titles[loop].fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatchTop);
            }
        }

        public void SetPositionsOnRotate()
        {
            float AdditionalYOffsetBasedScale = 1;
            // In landscape the extra factor stays 1; portrait stretches the vertical spacing by
            // the rotation scale.
            if (!Orientation.IsLandscape)
            {
                AdditionalYOffsetBasedScale = OrientationMath.GetScaleToMatchRotation(1f, true);
            }

            Titles[0].scale = OrientationMath.GetScaleToMatchRotation(6f, false);

            float smscale = OrientationMath.GetScaleToMatchRotation(4f, false);

            Titles[1].vLocation.Y = Titles[0].scale * 10 * AdditionalYOffsetBasedScale;
            Titles[1].scale = smscale;

            float mul = 5 * AdditionalYOffsetBasedScale;

            Titles[2].vLocation.Y = Titles[1].vLocation.Y + Titles[0].scale * mul;
            Titles[2].scale = smscale;

            Titles[3].vLocation.Y = Titles[2].vLocation.Y + Titles[0].scale * mul;
            Titles[3].scale = smscale;



            // The block starts 50 scaled pixels right of the left margin and 200 below the top
            // margin.
            Position.X = MobileDeviceFrame.LeftSpace + OrientationMath.GetScaleToMatchRotation(50,false);
            Position.Y = MobileDeviceFrame.TopSpace + (200 * AdditionalYOffsetBasedScale);



            // Portrait replaces Y with one that also applies the engine's portrait width
            // multiplier.
            if (!Orientation.IsLandscape)
            {
                Position.Y = MobileDeviceFrame.TopSpace + (200 * AdditionalYOffsetBasedScale * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            }
        }

    }
}
