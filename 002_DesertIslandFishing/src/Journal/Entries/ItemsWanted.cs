/*
 * Runs a selectable filter button: a grey box framing a white inner box with centred, localised
 * text picked by filter type. The constructor lazily creates the shared shadow box and flashing
 * exclaim icon, picks the text, runs layout through SetPositionsOnRotate and applies the starting
 * selection. Each frame, UpdateItemsWantedButton advances the lerp and exclaim and reports a tap
 * or controller confirm. DrawItemsWanted then uses the lerp value to shift the box and shrink the
 * white inner box.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine.Rendering;

namespace DesertIslandFishing.Journal.Entries
{
	internal class ItemsWanted : GameObject
	{
		private GameObject WhiteBox;
		private GameObject GreyBox;

		/// <summary>
		/// Static, so every button shares one half-transparent grey shadow, built only by the first
		/// constructor.
		/// </summary>
		private static GameObject ShadowBox;

		private string TextToWrite;
		private Vector2 WhiteBoxScale;
		private Vector2 GrayBoxScale;

		public HeldItems.FilterButton.FilterViewType ButtonType;
		public bool Selected;
		private Vector2 SelectedOffsetMax;

		/// <summary>
		/// Its Value drives both the shift offset and the shrink of the white inner box in
		/// DrawItemsWanted.
		/// </summary>
		private LerpHandler_Float lerper;
		private GameObject TextClr;
		/// <summary>
		/// Gap between the grey and white box sizes, recomputed in SetPositionsOnRotate.
		/// </summary>
		private Vector2 Border;

		private static BasicFlashingExclaim exclaimIcon;
		private Vector2 ThisExclaimOffset;
		private bool UseExclaim;

		public bool IsControllerSelected = false;

		public ItemsWanted(float YBase, HeldItems.FilterButton.FilterViewType _SellYourStuff, bool _Selected)
		{
			// Static and created once, so all buttons share one icon and flash in step.
			if (exclaimIcon == null)
			{
				exclaimIcon = new BasicFlashingExclaim();
			}

			this.ButtonType = _SellYourStuff;
			this.WhiteBox = new GameObject();
			this.WhiteBox.DrawRect = Game1.WHitePixelRect;
			this.WhiteBox.SetDrawOriginToCentre();
			this.WhiteBox.SetAllColours(Vector3.One);
			this.GreyBox = new GameObject();
			this.GreyBox.DrawRect = Game1.WHitePixelRect;
			this.GreyBox.SetDrawOriginToCentre();
			this.GreyBox.SetAllColours(ColourData.TradeScreenGray);

			this.TextClr = new GameObject();

			if (ShadowBox == null)
			{
				ShadowBox = new GameObject();
				ShadowBox.DrawRect = Game1.WHitePixelRect;
				ShadowBox.SetDrawOriginToCentre();
				ShadowBox.SetAllColours(ColourData.TradeScreenGray);
				ShadowBox.SetAlpha(0.5f);
			}

			this.SetAllColours(ColourData.TradeScreenGray);
			this.TextClr.SetAllColours(ColourData.TradeScreenGrayText);

			// Default text, kept only when the type matches none of the three branches below.
			this.TextToWrite = Localization.GetText(10).ToUpper();

			if (this.ButtonType == HeldItems.FilterButton.FilterViewType.SellYouStuff)
			{
				this.TextToWrite = Localization.GetText(1465).ToUpper();
			}
			else if (this.ButtonType == HeldItems.FilterButton.FilterViewType.TradeYourStuff)
			{
				this.TextToWrite = Localization.GetText(1466).ToUpper();
			}
			else if (this.ButtonType == HeldItems.FilterButton.FilterViewType.All)
			{
				this.TextToWrite = Localization.GetText(1467).ToUpper();
			}

			Vector2 s = Vector2.Zero;
			// The returned grey box size is not needed here, so it goes into a throwaway local.
			this.SetPositionsOnRotate(YBase, ref s);
			// The lerper must exist before SetSelected, which calls SetLerp on it; forcing applies
			// the colours even when _Selected matches the field's default.
			this.lerper = new LerpHandler_Float();
			this.SetSelected(_Selected, true);
		}

		public void ForceTransition(bool Selected)
		{
			// Equal start and end values pin the lerp at 1 or 0 instead of animating toward it.
			if (Selected)
			{
				lerper.SetLerp(true, 1f, 1f, 3);
			}
			else
			{
				lerper.SetLerp(true, 0f, 0f, 3);
			}

			this.SetSelected(Selected, true);
		}

		/// <summary>
		/// Does nothing unless the state changes or ForceSwitch is set. Selected turns the grey
		/// box, this object and the text black (Vector3.Zero); unselected restores the trade-screen
		/// greys.
		/// </summary>
		public void SetSelected(bool _Selected, bool ForceSwitch = false)
		{
			if (this.Selected != _Selected || ForceSwitch)
			{
				this.Selected = _Selected;

				if (this.Selected)
				{
					this.GreyBox.SetAllColours(Vector3.Zero);
					this.SetAllColours(Vector3.Zero);
					this.TextClr.SetAllColours(Vector3.Zero);
				}
				else
				{
					this.GreyBox.SetAllColours(ColourData.TradeScreenGray);
					this.TextClr.SetAllColours(ColourData.TradeScreenGrayText);
					this.SetAllColours(ColourData.TradeScreenGray);
				}

				if (this.Selected)
				{
					lerper.SetLerp(false, 1f, 0f, 3f);
				}
				else
				{
					lerper.SetLerp(false, 0f, 1f, 3f);
				}
			}
		}

		/// <summary>
		/// Returns true when the button was activated this frame, by a controller confirm or a
		/// released tap.
		/// </summary>
		public bool UpdateItemsWantedButton(Vector2 Offset, Player player, float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);

			bool SelectedTrade = false;

			exclaimIcon.UpdateBasicFlashingExclaim(DeltaTime);

			// The All type never sets UseExclaim, so it stays false for that button.
			if (this.ButtonType == HeldItems.FilterButton.FilterViewType.SellYouStuff)
			{
				this.UseExclaim = player.exlaims.CurrentShortCuts[17];
			}
			else if (this.ButtonType == HeldItems.FilterButton.FilterViewType.TradeYourStuff)
			{
				this.UseExclaim = player.exlaims.CurrentShortCuts[16];
			}

			// A one-shot flag set from outside; it is cleared here and ConfirmPressed is reset so
			// the press is consumed.
			if (this.IsControllerSelected)
			{
				this.IsControllerSelected = false;
				player.inputmap.ConfirmPressed = false;
				SelectedTrade = true;
			}

			// A positive X marks a released tap; it is hit-tested against the grey box, centred on
			// the drawn position.
			if (player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, this.vLocation + Offset, 1, this.GrayBoxScale.X, this.GrayBoxScale.Y, player.player.touchinput.ReleaseTapArray[0]))
			{
				SelectedTrade = true;
			}

			return SelectedTrade;
		}

		public void DrawItemsWanted(Vector2 Offset, bool BlockExclaim = false)
		{
			if (this.lerper.Value != 0f)
			{
				// The shadow is drawn at the resting position before the offset; the boxes drawn
				// after it are moved back by up to SelectedOffsetMax, so the shadow shows beneath
				// them.
				ShadowBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation, this.GrayBoxScale);
				Offset -= this.SelectedOffsetMax * this.lerper.Value;
			}

			this.GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation, this.GrayBoxScale);

			float ShrinkDown = 0f;

			// On controller the shrink only falls from 1 to 0.96. On touch it runs from 1 to 0, so
			// Value 0.5 shrinks the white box by half the border.
			if (FlagSettings.UsingController)
			{
				ShrinkDown = 1f-(this.lerper.Value * 0.04f);
			}
			else
			{
				ShrinkDown = 1f - this.lerper.Value;
			}

			WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation, this.WhiteBoxScale-(ShrinkDown * this.Border));

			if (this.UseExclaim && !BlockExclaim)
			{
				ItemsWanted.exclaimIcon.DrawExclaimIcon(this.vLocation + Offset + this.ThisExclaimOffset);
			}

			TextFunctions.DrawJustifiedText(this.TextToWrite, this.scale, this.vLocation + Offset, this.TextClr.GetColour(), this.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
		}

		public void SetSecondary()
		{
			// WhiteBox is never recoloured by SetSelected, so this tint persists through selection
			// changes.
			this.WhiteBox.SetAllColours(1f, 0.5647059f, 0f);
		}

		/// <summary>
		/// Lays out a 280×40 base box. Portrait scales text and box by the portrait multiplier, and
		/// landscape stretches the height. The grey box is the white box plus a 4 border, returned
		/// through finalScale.
		/// </summary>
		public void SetPositionsOnRotate(float YBase, ref Vector2 finalScale)
		{
			this.scale = AssetContainer.TextScaleTwo;

			this.WhiteBoxScale = new Vector2(280f, 40f);

			if (!Orientation.IsLandscape)
			{
				this.scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * 1.5f;
				this.scale = AssetContainer.RecalculateTextScale(this.scale);

				this.WhiteBoxScale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}

			this.GrayBoxScale = this.WhiteBoxScale;

			float ShiftPosition = 160f;

			if (!Orientation.IsLandscape)
			{
				ShiftPosition = 160f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

				ShiftPosition = OrientationMath.GetScaleToMatchRotation(ShiftPosition);

				this.vLocation = new Vector2(MobileDeviceFrame.LeftSpace + ShiftPosition, YBase + 35f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
			}
			else
			{
				this.vLocation = new Vector2(MobileDeviceFrame.LeftSpace + ShiftPosition, YBase + 30f * Sengine.ScreenRatioUpwardsMultiplier.Y);
			}

			if (!Orientation.IsLandscape)
			{
				this.WhiteBoxScale.X = OrientationMath.GetScaleToMatchRotation(this.WhiteBoxScale.X);
			}
			else
			{
				this.WhiteBoxScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			}

			this.GrayBoxScale = this.WhiteBoxScale;
			this.GrayBoxScale = SceneData.AddBorder(this.GrayBoxScale, 4f);

			if (this.ButtonType == HeldItems.FilterButton.FilterViewType.SellYouStuff || this.ButtonType == HeldItems.FilterButton.FilterViewType.All)
			{
				// Mirrors these types to the right side; with a reference width of 1280, an X of
				// 200 becomes 1080.
				this.vLocation.X = Sengine.ReferenceScreenRes.X - this.vLocation.X;
			}

			this.SelectedOffsetMax = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5f, 5f), true, true, true);
			this.Border = this.GrayBoxScale-WhiteBoxScale;
			// The origin is centred, so half the white box size puts the exclaim at its corner.
			this.ThisExclaimOffset = this.WhiteBoxScale * 0.5f;
			// The shared icon is re-laid-out by each instance that runs layout.
			exclaimIcon.SetPositionsOnRotate();

			finalScale = this.GrayBoxScale;
		}
	}
}
