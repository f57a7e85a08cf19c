/*
 * Draws a two-line title for the survey screen: localized text 2107 in upper case at full scale,
 * and text 2108 at half scale offset below it by UbderHead. Its owner updates the colour fade each
 * frame and must call SetPositionsOnRotate before drawing, since that sets scale, vLocation and
 * the offset.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.Survey
{
	class SurveyHeading :GameObject
	{
		string Text;
		/// <summary>
		/// Offset from vLocation to the second line; it stays zero until SetPositionsOnRotate runs.
		/// </summary>
		Vector2 UbderHead;
		string Text2;
		public SurveyHeading() :base()
		{
			SetAlpha (false,1f, 0f, 1f);  

			Text   = Localization.GetText (2107);
			Text   = Text.ToUpper ();
			SetAllColours (0f, 0f, 0f);

			Text2 =  Localization.GetText (2108);
		}
		public void UpdateSurveyHeading(float DeltaTime)
		{
			UpdateColours (DeltaTime);
		}
		public void DrawSurveyHeading()
		{
			TextFunctions.DrawJustifiedText(Text, scale, vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
			TextFunctions.DrawJustifiedText(Text2, scale * 0.5f, vLocation + UbderHead, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
		}

		public void SetPositionsOnRotate ()
		{
			scale = OrientationMath.GetScaleToMatchRotation (5f);
			UbderHead = new Vector2 (0, OrientationMath.GetVerticalBetweenObjects (50f));
			scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

			vLocation = new Vector2 (512f,130f);

			vLocation.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			vLocation.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
		}
	}
}
