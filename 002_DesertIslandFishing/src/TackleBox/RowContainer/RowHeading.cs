/*
 * Draws the title text above a row of products in dark gray with a drop shadow, scaled for the
 * current orientation.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using TRC_Helper_Andriod;

namespace DesertIslandFishing.TackleBox.RowContainer
{
	class RowHeading : GameObject
	{
		string TextToWrite;

		public RowHeading(ProductType producttype, bool IsExpertBait, Player player, bool IsSpecialBait)
		{
			SetAllColours(ColourData.AmazoniantextDarkGray);


			// The default title comes from the product type and the selected hero.
			TextToWrite = RowManager.GetProductTypeToString(producttype, false, player.herocontainer.GetSelectedHero());

			if (IsExpertBait)
			{
				if (producttype == ProductType.Bait)
				{
					TextToWrite = Localization.GetText(1542);
                }
			}



            // Checked last, so the special-bait title wins over the expert-bait one and over the
            // default for any product type.
            if (IsSpecialBait)
            {
                TextToWrite = Localization.GetText(1852);
            }
		}

		public void UpdateRowHeading()
		{

		}

		public void DrawRowHeading(Vector2 Offset)
		{
            TextFunctions.DrawTextWithDropShadow(TextToWrite, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
		}

		public void SetPositionsOnRotate()
		{
			// In landscape the left inset and the text scale both grow by the Steam factor.
			vLocation.X = 14;
			scale = OrientationMath.GetScaleToMatchRotation(4);

			if (Orientation.IsLandscape)
			{
				vLocation.X *= FlagSettings.ScaleFactorForSteam;
				scale *= FlagSettings.ScaleFactorForSteam;
			}
		}

		
	}
}
