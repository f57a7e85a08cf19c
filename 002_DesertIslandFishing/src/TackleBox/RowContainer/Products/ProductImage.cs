/*
 * Holds and draws one product's picture from its own texture. Its scale is refreshed on rotation,
 * and locked items get a dark translucent tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.RowContainer.Products
{
	class ProductImage : GameObject
	{

		Texture2D DrawWithThistexture;

		public ProductImage(Rectangle DrawRe, Texture2D _DrawWithThistexture)
		{
			DrawRect = DrawRe;
			DrawWithThistexture = _DrawWithThistexture;

			SetDrawOriginToCentre();
			DrawOrigin.Y += 10;
		}

		/// <summary>
		/// Black at 70% alpha turns the picture into a dim silhouette; DrawProductImage passes
		/// fAlpha so the tint shows.
		/// </summary>
		public void SetLocked()
		{
			SetAllColours(0, 0, 0);
			SetAlpha(0.7f);
        }

		public void UpdateProductImage()
		{

		}

		public bool CheckForReleaseTaps(Vector2 Offse, Player player)
		{

			// Only the first release tap is read, and an X of 0 or less is treated as no tap.
			if (player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation + Offse, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
			{
				return true;
			}

			return false;
		}

		public void DrawProductImage(Vector2 Position, float ScaleMult)
		{
			// ScaleMult is multiplied into the rotation scale here, but tap checks use the
			// unmultiplied scale around vLocation.
			Draw(AssetContainer.pointspritebatch, DrawWithThistexture, Position, ScaleMult * scale, fAlpha);
		}

		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation(3);
			if (Orientation.IsLandscape)
			{
				scale *= FlagSettings.ScaleFactorForSteam;
			}
		}



	}
}
