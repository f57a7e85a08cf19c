/*
 * Holds three RainbowSheen overlays for a foil card, created with indices 0 to 2. Update and draw
 * reach the sheens only while the public bActive flag is set, and the owner has to switch that
 * flag on. Layout passes the parent card's scale to every sheen regardless of the flag.
 */
using SEngine;
using System.Collections.Generic;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class TindFoilAnimator
	{
		public TindFoilAnimator()
		{
			this.rainbows = new List<RainbowSheen>();
			for (int i = 0; i < 3; i++)
			{
				this.rainbows.Add(new RainbowSheen(i));
			}
		}

		public void UpdateTindFoilAnimator(float DeltaTime)
		{
			if (this.bActive)
			{
				for (int i = 0; i < this.rainbows.Count; i++)
				{
					this.rainbows[i].UpdateRainbowSheen(DeltaTime);
				}
			}
		}

		public void DrawTindFoilAnimator( Microsoft.Xna.Framework.Vector2 ParentCardLocation, float ParentCardRotation)
		{
			if (this.bActive)
			{
				for (int i = 0; i < this.rainbows.Count; i++)
				{
					this.rainbows[i].DrawRainbowSheen(ParentCardLocation, ParentCardRotation);
				}
			}
		}

		public void SetPositionsOnRotate(float ParentCardScale )
		{
			for (int i = 0; i < this.rainbows.Count; i++)
			{
				this.rainbows[i].SetPositionsOnRotate(ParentCardScale);
			}
		}

		private List<RainbowSheen> rainbows;

		public bool bActive;
	}
}
