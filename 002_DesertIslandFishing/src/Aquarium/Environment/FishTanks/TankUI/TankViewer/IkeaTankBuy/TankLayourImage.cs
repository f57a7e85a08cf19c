/*
 * A catalogue picture of one tank layout, coloured like the summary text. Pages are laid side by
 * side 1024 units apart, and the picture sits in the middle of its page.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
	internal class TankLayourImage : GameObject
	{
		public TankLayourImage(TankLayout tanklayout, int Page)
		{
			DrawRect = TankSetHolder.GetTankLayoutToCatalogueRectangle(tanklayout);
			// Page 2 gives 2048 + 512 = 2560, the centre of the third page. The draw offset is
			// what scrolls pages into view.
			vLocation.X = 1024 * Page;
			vLocation.X += 512;
			SetAllColours(TankSummary.TextCly);
		}

		public void UpdateTankLayourImage()
		{
		}

		public void DrawTankLayourImage(Vector2 Offset, float ALphaa)
		{
			fAlpha = ALphaa;
			Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Offset);
		}

		public void SetPositionsOnRotate()
		{
			// Y of 350 matches the page arrows' height. The scale is reduced by the portrait
			// multiplier so the picture fits in portrait.
			vLocation.Y = 350f;
			scale = OrientationMath.GetScaleToMatchRotation(8f, false) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			SetDrawOriginToCentre();
		}
	}
}
