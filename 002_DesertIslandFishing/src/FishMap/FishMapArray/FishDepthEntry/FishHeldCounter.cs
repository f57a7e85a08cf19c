/*
 * Builds the text shown beside a fish entry: how many of that fish the player holds, and a rarity
 * figure. The strings are computed once in the constructor, so they stay fixed for the life of the
 * object. DrawFishHeldCounter chooses which one to draw from the fish map's current filter
 * category.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using DesertIslandFishing.FishMap.FilterFishMap;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
	class FishHeldCounter:GameObject
	{
		string NumberHeld;
		string Rarity;
		string ChanceOfCatching;

		public FishHeldCounter(Fish fish, Player player) : base()
		{
			if (player.collection.HasBeenCaughtAtLeastOnce(fish))
			{
				// Gives text such as "x3" once the fish has been caught at least once; uncaught
				// fish get a single space, so nothing visible is drawn.
				NumberHeld = "x" + player.collection.HowManyOfTheseFIshAreHeld(fish, true);
			}
			else
			{
				NumberHeld = " ";
			}
			SetAllColours(1f, 1f, 1f);


			// Shown as 100 minus the rarity value, e.g. a rarity of 70 displays "30".
			Rarity = "" + (100 - fish.GetRarity(null, player.livestats.hookbaitdata));

			ChanceOfCatching = "" + (100 - fish.GetRarity(null, player.livestats.hookbaitdata));
		}

		public void UpdateFishHeldCounter()
		{

		}


		public void DrawFishHeldCounter(Vector2 Offset, float ScaleMultiplier)
		{
			// Draws nothing when the filter category matches none of these three branches.
			if (FishFilterManager.publicfishfiltertype == FishFilerMultiBoxCategory.Rarity)
			{
				TextFunctions.DrawTextWithDropShadow(Rarity, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
			}
			else
			if (FishFilterManager.publicfishfiltertype == FishFilerMultiBoxCategory.Collection)
			{
				TextFunctions.DrawTextWithDropShadow(NumberHeld, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch); 
			}
			else
			if (FishFilterManager.publicfishfiltertype == FishFilerMultiBoxCategory.Modifier)
			{
				TextFunctions.DrawTextWithDropShadow("NOT DONE", scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
			}

		}


		public void SetPositionsOnRotate(float ZoomFactor)
		{
			scale = OrientationMath.GetScaleToMatchRotation(3) * ZoomFactor;
			// The text sits at a fixed (5, 5) from the entry's offset; only its scale follows zoom
			// and rotation.
			vLocation = new Vector2(5, 5);
		}
	}
}
