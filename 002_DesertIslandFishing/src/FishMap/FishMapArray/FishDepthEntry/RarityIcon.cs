/*
 * Chooses a rarity badge sprite from a fish's rarity. When the fish has any exclusives, a second
 * badge is drawn over it. The overlay object is static, created by the first RarityIcon built and
 * shared by all of them. Its scale and origin are copied from whichever icon last ran
 * SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
	class RarityIcon:GameObject
	{
		static GameObject ExcObj;

		bool DrawExc;
		public FishRarity rarity;
		public RarityIcon(Fish fish) : base()
		{
			rarity = fish.GetRarity();


			// A rarity outside these four cases leaves DrawRect at its default.
			switch (rarity)
			{
				case FishRarity.Common:
					DrawRect = new Rectangle(440, 136, 30, 37);
					break;
				case FishRarity.Rare:
					DrawRect = new Rectangle(440, 174, 30, 37);
					break;
				case FishRarity.veryRare:
					DrawRect = new Rectangle(471, 136, 30, 37);
					break;
				case FishRarity.UltraRare:
					DrawRect = new Rectangle(471, 174, 30, 37);
					break;
			}

			if (fish.getNumberOfExclusives() > 0)
			{
				DrawExc = true;
			}

			if (ExcObj == null)
			{
				ExcObj = new GameObject();
				ExcObj.DrawRect = new Rectangle(502, 136, 30, 37);
			}
		}

		public void UpdateRarityIcon()
		{

		}


		public void DrawRarityIcon(Vector2 Offset, float ScaleMultiplier, bool MouseOver)
		{
			ScaleMultiplier = 1;
			// Hovered icons draw at 1.2 times their base scale.
			if (MouseOver)
			{
				ScaleMultiplier += 0.2f;
			}
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, scale * ScaleMultiplier, fAlpha);
			if (DrawExc)
			{
				ExcObj.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
			}
		}


		public void SetPositionsOnRotate(float ZoomFactor)
		{
			// In landscape the badge sits (0, 50) scaled by ScaleFactorForSteam × 1.5; in portrait
			// it sits at (0, 28) and its scale ignores zoom.
			vLocation = new Vector2(0, 50);

			if (Orientation.IsLandscape)
			{
				vLocation *= FlagSettings.ScaleFactorForSteam * 1.5f;

				scale = 1.5f * FlagSettings.ScaleFactorForSteam * ZoomFactor;
			}
			else
			{
				vLocation = new Vector2(0, 28);
				scale = 1.5f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}

			SetDrawOriginToCentre();

			ExcObj.scale = scale;
			ExcObj.DrawOrigin = DrawOrigin;
		}
	}
}
