/*
 * A small bait-sheet sprite that shows a tick, or another region when built with IsOK false. It is
 * drawn centred on a given point and rescaled on rotation.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
	class TickButton : GameObject
	{
		public TickButton(bool IsOK)
		{
			if (!IsOK)
			{
				this.DrawRect = new Rectangle(734, 241, 24, 27);
				this.SetDrawOriginToCentre();
			}
			else
			{
				SetToTick();
			}
		}
		/// <summary>
		/// Can also be called later to switch a button built with IsOK false over to the tick
		/// region.
		/// </summary>
		public void SetToTick()
		{
			this.DrawRect = new Rectangle(325, 91, 30, 27);
			this.SetDrawOriginToCentre();
		}

		public void UpdateTickButton()
		{

		}



		public void DrawTickButton(Vector2 centerOfButtonArea)
		{

			Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, centerOfButtonArea);
		}


		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation(3f, false);

		}
	}
}
