/*
 * FishDepthLine draws a thin vertical bar whose length spans a fish's depth range, with a small
 * tag at its top and at its bottom end. SetPostionsOnRotate derives the bar and tag sizes from the
 * zoom factor and orientation. VScale and TagVscale stay zero until it runs, so it has to be
 * called before drawing gives a visible result.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
	/// <summary>
	/// Line in the fish deapth handler updat draw
	/// </summary>
	class FishDepthLine: GameObject
	{
		public Vector2 VScale;


		//Base y size not the same as the int value
		private float YSize_Base;

		private GameObject TextClr;
		private Vector2 Extra;

		private WavesIcon wavesicon;

		public FishDepthLine(Fish fish, Player player):base()
		{
			DrawRect = fish.DrawRect;
			SetAlpha(0.9f);
			DrawRect = Game1.WHitePixelRect;
			SetAlpha(0.9f);

			// The depth range is inclusive, e.g. MinDepth 2 and MaxDepth 5 give 4 rows.
			YSize_Base = (float)((fish.MaxDepth + 1) - fish.MinDepth);

			TextClr = new GameObject();
			TextClr.SetAllColours(ColourData.FishMap_ColourForLCDBackground);

			wavesicon = new WavesIcon();


		}


		public void DrawFishDepthLine(Vector2 Offset, float ScaleMultiplier)
		{

			////Main Draw
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale * ScaleMultiplier);
			// The top tag is drawn from the same position as the bar.
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, TagVscale * ScaleMultiplier);
			// With the origin moved to the bottom edge, the second tag lines up with the end of
			// the bar; resetting it to 0 afterwards keeps the next frame's bar and top tag
			// anchored at the top.
			DrawOrigin.Y = 1;
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0.0f, VScale.Y), TagVscale * ScaleMultiplier);
			DrawOrigin.Y = 0;
		}

		public Vector2 TagVscale;

		public void SetPostionsOnRotate (float ZoomFactor)
		{
			// The bar length is rows × gap multiplier × distance per entry × zoom, e.g. 4 rows
			// with multiplier 1, distance 10 and zoom 2 gives 80.
			VScale.Y = YSize_Base * FishMapArrayManager.GetGapMultipleirBetweenEachEntry() * FishMapArrayManager.DistanceBetweenEachEntry * ZoomFactor;
			VScale.X = 4;


			scale = OrientationMath.GetScaleToMatchRotation(2) * ZoomFactor;
			Extra = new Vector2(2, 10);

			float AmndToMoveUp = 3f;
			if (!Orientation.IsLandscape)
			{
				AmndToMoveUp = 4;
			}
			// The tag is 12 units wide, extending left of the bar, and 3 units tall in landscape
			// or 4 in portrait, before rotation mapping; portrait then stretches the height
			// further.
			TagVscale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(-12, AmndToMoveUp));

			if (!Orientation.IsLandscape)
			{
				TagVscale.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}


			VScale.X *= ZoomFactor;
			TagVscale *= ZoomFactor;
		}

	}

	public class WavesIcon : GameObject
	{
		public WavesIcon() : base()
		{
			DrawRect = new Rectangle(124, 136, 9, 9);
			SetDrawOriginToCentre();
			scale = 3f;

			SetAllColours(ColourData.FishMap_ColourForLCDBackground);

			// Replaces the centred origin set just above with (-1, -1).
			DrawOrigin = new Vector2( -1f, -1);
		}

		public void DrawWavesIcon(Vector2 Offset)
		{
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
		}

	}
}
