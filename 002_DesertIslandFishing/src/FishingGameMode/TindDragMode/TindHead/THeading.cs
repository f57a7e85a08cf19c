/*
 * Heading text with a card counter shown above the tin cards. A float lerp runs from -1 to 0 after
 * construction, and both the text and the TCounter read its value each frame. SetCards updates the
 * counter, and SetPositionsOnRotate sets the scale and screen position that drawing relies on.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;
using System;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TindHead
{
	internal class THeading : SEngine.GameObject
	{
		public THeading(int CardsLeft)
		{
			this.tcounter = new TCounter();
			this.lerper = new SEngine.LerpHandler_Float();
			this.lerper.SetLerp(true, -1f, 0f, 3f, false);
			this.TextToWrite = SEngine.Localization.Localization.GetText(1528).ToUpper();
			this.tcounter.SetNewCount(CardsLeft,false);
		}

		public void UpdateTHeading(Player player, float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.tcounter.UpdateTCounter(DeltaTime, this.lerper.Value);
		}

		public void SetCards(int CardsLeft, bool IsBonusCard)
		{
			this.tcounter.SetNewCount(CardsLeft, IsBonusCard);
		}

		public void DrawTHeading(Vector2 Offset)
		{
			// The text and counter are offset by the lerp value times 512 on Y: at -1 they sit 512
			// units up, and at 0 they are in place.
			Offset += new Vector2(0f, this.lerper.Value * 512f);
            SEngine.TextFunctions.DrawJustifiedText(this.TextToWrite, this.scale, this.vLocation + Offset, base.GetColour(), this.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
			this.tcounter.DrawTCounter(this.vLocation + Offset, this.lerper.Value);
		}

		/// <summary>
		/// Centred horizontally, with a vertical offset of 80 mapped through the orientation
		/// helper. In landscape with a Steam scale factor other than 1, the scale grows by that
		/// factor times 2. The offset then becomes 15% of the reference height minus 68 times the
		/// factor, reduced by the screen ratio. Example: a reference height of 1080 and a factor of
		/// 1.5 give 162 - 102 = 60 before that reduction.
		/// </summary>
		public void SetPositionsOnRotate()
		{
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
			float yOffeset = 80f;
			float num = 2f;
			if (SEngine.Orientation.IsLandscape && FlagSettings.ScaleFactorForSteam != 1f)
			{
				this.scale *= FlagSettings.ScaleFactorForSteam * num;
				yOffeset = SEngine.Sengine.ReferenceScreenRes.Y * 0.15f - 34f * FlagSettings.ScaleFactorForSteam * num;
				yOffeset *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;
			}
			this.vLocation = new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f, SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(yOffeset));
			this.tcounter.SetPositionsOnRotate(num);
		}

		private TCounter tcounter;

		private SEngine.LerpHandler_Float lerper;

		private string TextToWrite;
	}
}
