/*
 * Draws the selected hero's name with a drop shadow, placed relative to a Y base supplied by the
 * caller.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Text;

namespace DesertIslandFishing.HeroSelection.ProfileBanner
{
	class ProfileName : GameObject
	{
		String TextToDraw;
		public ProfileName(float YBase,Player player,Post_Data.Hero_Or_FriendName hero)
		{
			// Initial placement and scale only; SetPositionsOnRotate replaces both, starting from
			// scale 2 before any orientation adjustment.
			vLocation = new Vector2 (140, YBase - (40*1));

			TextToDraw = Heroes.HeroTextData.GetHeroName (hero);

			scale = AssetContainer.TextScaleTwo * 0.5f;
			scale = AssetContainer.RecalculateTextScale (scale);

		}
		public void UpdateProfileName(){}

		public void DrawProfileName(Vector2 Offset)
		{
			TextFunctions.DrawTextWithDropShadow (TextToDraw, scale,Offset+vLocation,GetColour(),fAlpha,AssetContainer.springFont,AssetContainer.pointspritebatch,false,false);
		}
		public void SetPositionsOnRotate(float YBase)
		{
			vLocation = new Vector2 (140, YBase - 40);
			scale = 2f;

			if(!SEngine.Orientation.IsLandscape)
			{
				// Portrait puts the name 26 above YBase and right of the device's left margin by
				// 215 times the portrait upward multiplier.
				scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(scale,false);
				vLocation.Y = YBase;
				vLocation.Y -= 26;
				vLocation.X = DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace + 215 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}
			else
			{
				// Landscape pins X at 195 and lifts the text above YBase by 40 scaled by the
				// screen ratio.
				vLocation = new Vector2 (195, YBase - (40 * Sengine.ScreenRatioUpwardsMultiplier.Y));
			}

		}
	}
}
