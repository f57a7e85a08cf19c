/*
 * Draws a hero's banner strip from the banner sheet at a running Y position passed by reference,
 * then moves that position down by the banner's drawn height so the caller can stack the next
 * element beneath it.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing;
using DesertIslandFishing.Heroes;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.ProfileBanner
{
	class ProfileBanner : GameObject
	{
		Hero_Or_FriendName hero;
		public ProfileBanner(ref float YBase,Hero_Or_FriendName _hero)
		{
			hero = _hero;
			SetPositionsOnRotate (ref YBase);
		}

		public void DrawProfileBanner(Vector2 Offset)
		{
			Draw (AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset);
		}
		public void SetPositionsOnRotate(ref float YBase)
		{
			int Indent = 10;
			if (!Orientation.IsLandscape)
			{
				Indent = (int)(100f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
			}
			DrawRect = HeroData.GetBannerRect (hero);
			// The indent trims the banner's left edge while keeping its right edge: an indent of
			// 10 turns X 0, width 300 into X 10, width 290.
			DrawRect.X += Indent;
			DrawRect.Width -= Indent;

			vLocation.Y = YBase;
			vLocation.X = DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;

			scale = OrientationMath.GetScaleToMatchRotation (3, false);
			if (!Orientation.IsLandscape)
			{
				YBase = vLocation.Y + DrawRect.Height * scale * Sengine.ScreenRationReductionMultiplier.Y;
			}
			else
			{
				YBase = vLocation.Y + DrawRect.Height * scale * Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
		}
	}
}
