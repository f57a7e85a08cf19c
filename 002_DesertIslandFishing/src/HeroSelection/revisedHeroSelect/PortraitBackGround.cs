using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
	/// <summary>
	/// Full-width coloured strip behind the portraits, stretched from a single white pixel.
	/// </summary>
	class PortraitBackGround : GameObject
	{
		Vector2 VScale;
		public PortraitBackGround()
		{
			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToPoint(DrawOriginPosition.RightCentre);

		}

		public void UpdatePortraitBackGround()
		{

		}
		public void DrawPortraitBackGround(Vector2 Offset)
		{
			Draw (AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,VScale);
		}

		public void setPositionsOnRotate(float YBase,float YSacle)
		{
			// The 1000 wide scale with a right-near origin half a width right of X 512 is centred
			// on 512, spanning X 12 to 1012.
			VScale = new Vector2 (1000,YSacle);
			vLocation = new Vector2 (512 + VScale.X / 2, YBase);
		}
	}
}
