/*
 * Draws a fish's icon in the fish map. The icon is darkened and translucent until the fish has
 * been caught. During the fish map tutorial, the chosen fish flashes and shows a pointing arrow.
 * CheckForReleaseFromMouseOver turns a touch into a select event that fires when the finger is
 * lifted over the icon, and the hover state also enlarges the icon when drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.Tutorials;
using Objects = SEngine.Objects;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
	class FishOutline : GameObject
	{
		Vector2 VScale;
		bool IsSpecialTutorialFish;
		GameObject SpecialArrow;
		public bool MouseOver;

		public FishOutline(Fish fish, Player player) : base()
		{
			DrawRect = fish.IconRect;
			scale = 3f;

			// SetPositionsOnRotate later sets this X to 30 absolutely.
			vLocation.X += 30;

			if (!player.collection.HasBeenCaughtAtLeastOnce(fish))
			{
				SetAllColours(0.06f, 0.03f, 0.00f);
				SetAlpha(0.4f);
			}
			// Only the fish whose index matches the tutorial flag gets the arrow, and only while
			// the fish map tutorial is active.
			if (TutorialManager.activeTutorial == TutorialType.ShowFishMap && fish.THisFishIndex == GameFlags.SpecialFishIndexForFlashTutorial)
			{
				IsSpecialTutorialFish = true;
				SpecialArrow = new GameObject();
				SpecialArrow.DrawRect = new Rectangle(379, 129, 8, 13);
				SpecialArrow.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
				SpecialArrow.DrawOrigin.X += 15;
			}

		}

		public void UpdateFishOutline()
		{

		}

		/// <summary>
		/// Returns true only on the first frame after the finger lifts while the icon was under it;
		/// a drag longer than 15 px clears the hover, so scrolling the map never selects a fish.
		/// </summary>
		public bool CheckForReleaseFromMouseOver(Vector2 Offset, Player player)
		{
			if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
			{
				if (player.player.touchinput.DragActive && player.player.touchinput.TotalDragLength > 15)
				{
					MouseOver = false;
				}
				else
				if (MathStuff.CheckPointCollision(true, Offset + vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
				{
					MouseOver = true;
				}
				else
				{
					MouseOver = false;
				}
			}
			else
			{
				if (MouseOver)
				{
					MouseOver = false;

					return true;
				}

			}
			return false;
		}

		public void DrawFishOutline(Vector2 Offset, float ScaleMultiplier)
		{
			if (MouseOver)
			{
				// Hovered icons draw 15% larger, e.g. 1.0 becomes 1.15.
				ScaleMultiplier += 0.15f;
			}

			Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Offset + vLocation, scale * ScaleMultiplier, 0, true);

			if (IsSpecialTutorialFish && GameFlags.FlashSpecialFishForFishMapTutorial)
			{
				// The icon alternates between white and black with the shared medium flash, and
				// the arrow appears only in the bright half; the colour set here applies from the
				// next draw onward.
				if (Objects.FlashingAlpha.Medium.fAlpha > 0.5f)
				{
					SetAllColours(1, 1, 1f);
					SpecialArrow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);
				}
				else
				{
					SetAllColours(0f, 0, 0f);
				}
			}

		}


		public void SetPositionsOnRotate(float ZoomFactor)
		{
			vLocation.X = 30;
			SetDrawOriginToCentre();
			scale = OrientationMath.GetScaleToMatchRotation(1.5f);

			if (SpecialArrow != null)
			{
				SpecialArrow.scale = OrientationMath.GetScaleToMatchRotation(3f);
			}

			// Landscape scale becomes base × ScaleFactorForSteam × 1.5 × zoom; in portrait the
			// zoom factor is not applied.
			if (Orientation.IsLandscape)
			{
				scale *= FlagSettings.ScaleFactorForSteam * 1.5f * ZoomFactor;
			}
		}
	}
}
