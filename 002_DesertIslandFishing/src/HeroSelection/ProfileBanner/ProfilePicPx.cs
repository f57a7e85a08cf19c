/*
 * Draws a hero's profile picture inside a 134 by 134 frame; both are drawn at FrameLocation, the
 * frame first so the centred picture lands over it.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Heroes;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.ProfileBanner
{
	class ProfilePicPx : GameObject
	{
		TradeFrame frame;
		Vector2 FrameLocation;
		public ProfilePicPx(Player player,float YBase,Hero_Or_FriendName hero)
		{
			frame = new TradeFrame(new Vector2(134, 134));
			frame.SetFrameColours(new Vector3(1f,1f,1f),new Vector3(0.5f,0.5f,0.5f));
			// The picture region comes from a per-hero table; a hero missing from it yields a 1 by
			// 1 region at the sheet's origin.
			DrawRect = Hero_PixonProfileRects.GetProfilePic (hero);
			SetDrawOriginToCentre ();
			scale = 3;
		}

		public void DrawProfilePicPx(Vector2 Offset)
		{
			frame.DrawTradeFrame (Offset + FrameLocation);
			Draw (AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset + FrameLocation);
		}

		public void SetPositionsOnRotate(float YBase)
		{
			frame.SetPositionsOnRotate ();
			scale = 3;

			FrameLocation = new Vector2 (100, -90);
			if (Orientation.IsLandscape)
			{
				// Landscape: X 115, raised above YBase by 80 scaled by the screen ratio.
				FrameLocation = new Vector2( 115, YBase - (80 * Sengine.ScreenRatioUpwardsMultiplier.Y));
			}
			else
			{
				scale = OrientationMath.GetScaleToMatchRotation(3f,false);
				// Portrait: X is the device's left margin plus 105 times the portrait upward
				// multiplier, and Y sits a fixed 60 above YBase.
				float XIndent = MobileDeviceFrame.LeftSpace + 105 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
				FrameLocation = new Vector2( XIndent, YBase - (60 * 1));
			}
		}
	}
}
