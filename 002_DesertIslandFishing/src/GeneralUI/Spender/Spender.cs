/*
 * UI pieces for a spending screen: a frame showing the currently held currency with a counter, and
 * a holder pairing a buy button with a framed label. Both use SpenderFrame, a white-pixel
 * rectangle tinted AmazonianBlue whose size comes from a landscape base size on rotate, and
 * TextFrameTopText, which draws an upper-cased localized label at the frame's upper edge. Each
 * owner's SetPositionsOnRotate must run before hit tests or drawing, since the frame size and
 * label position stay zero until then. CostToSpend's members have empty bodies.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.Spender {
	internal class CostToSpend {
		public CostToSpend() {
		}

		public void UpdateCostToSpend() {
		}

		public void DrawCostToSpend() {
		}

		public void SetPositionsOnRotate() {
		}
	}

	internal class CurrentlyHeldCurrency {
		private GameHUD.Gold.GoldCounter counter;
		private Vector2 Position;
		private SpenderFrame spenderframe;
		private Vector2 ExtraOffsetForCounter;
		private TextFrameTopText textframetoptext;

		public CurrentlyHeldCurrency(bool IsGold, Player player) {
			counter = new GameHUD.Gold.GoldCounter(player, IsGold);
			counter.SetAsAmazonian();
			Vector2 FrameSize = new Vector2(200, 60);

			spenderframe = new SpenderFrame(FrameSize);
			spenderframe.SetAllColours(ColourData.AmazonianBlue);
			textframetoptext = new TextFrameTopText(Localization.GetText(2056).ToUpper(), FrameSize);
		}

		public bool UpdateCurrentlyHeldCurrency(float DeltaTime, Vector2 Offset, Player player) {
			counter.UpdateGoldCounter(DeltaTime, player, true);
			// The counter updates on every call; the result is true only when a touch is released
			// inside the frame.
			return spenderframe.UpdateSpenderFrame(Offset + Position, player);
		}

		public void DrawCurrentlyHeldCurrency(Vector2 Offset) {
			spenderframe.DrawSpenderFrame(Offset + Position);
			textframetoptext.DrawTextFrameTopText(Offset + Position);
			counter.DrawGoldCounter(Offset + Position + ExtraOffsetForCounter);
		}

		public void SetPositionsOnRotate(Player player) {
			counter.SetPositionOnRotate(player, true);
			// Moves the counter 70 units left of the frame's centre origin.
			ExtraOffsetForCounter.X = -70;
			textframetoptext.SetPositionsOnRotate();
			spenderframe.SetPositionsOnRotate();
		}
	}

	internal class SpenderFrame : GameObject {
		private Vector2 vScale;
		private Vector2 BaseSize;

		public SpenderFrame(Vector2 SizeInLandscape) {
			BaseSize = SizeInLandscape;
			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToCentre();
		}

		public bool UpdateSpenderFrame(Vector2 Offset, Player player) {
			// Any touch over the frame marks TouchedAnIcon on the player's live stats; only a
			// release inside the frame returns true, so a press that slides out before release
			// does not fire.
			if(player.player.touchinput.MultiTouchTouchLocations[0].X >= 0) {
				if(MathStuff.CheckPointCollisionAspectCorrect(true, vLocation + Offset, 1f, vScale.X, vScale.Y, player.player.touchinput.MultiTouchTouchLocations[0])) {
					player.livestats.TouchedAnIcon = true;
				}
			}
			if(player.player.touchinput.ReleaseTapArray[0].X > 0) {
				if(MathStuff.CheckPointCollisionAspectCorrect(true, vLocation + Offset, 1f, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray[0])) {
					return true;
				}
			}
			return false;
		}

		public void DrawSpenderFrame(Vector2 Offset) {
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
		}

		public void SetPositionsOnRotate() {
			// Hit testing and drawing both read this vScale, so they stay the same size after each
			// rotation.
			vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BaseSize, true, true);
		}
	}

	internal class TextFrameTopText : GameObject {
		private string TextToDispay;
		private Vector2 BaseFameSize;

		public TextFrameTopText(string TextToWrite, Vector2 FrameSize) {
			TextToDispay = TextToWrite;
			BaseFameSize = FrameSize;
		}

		public void UpdateTextFrameTopText() {
		}

		public void DrawTextFrameTopText(Vector2 Offset) {
			TextFunctions.DrawJustifiedText(TextToDispay, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
		}

		public void SetPositionsOnRotate() {
			// The label sits half the frame's converted height above the centre, horizontally
			// centred, then moves down 20 scaled units in landscape or 16 in portrait; e.g. a
			// converted height of 60 in portrait gives Y = -30 + 16 = -14.
			vLocation = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BaseFameSize, true, true);
			vLocation.Y = -vLocation.Y * 0.5f;
			vLocation.X = 0;
			scale = OrientationMath.GetScaleToMatchRotation(3);
			if(Orientation.IsLandscape) {
				vLocation.Y += 20 * Sengine.ScreenRatioUpwardsMultiplier.Y;
			} else {
				vLocation.Y += 16;
			}
		}
	}

	internal class SpendButtonHolder {
		public TackleBox.ProductPage.AmazBuyButton spendbutton;
		private SpenderFrame spenderframe;
		private Vector2 ExtraVerticalOffset;
		private TextFrameTopText toptext;

		public SpendButtonHolder(int ValuToSpend, bool _IsGold, Player player) {
			spendbutton = new TackleBox.ProductPage.AmazBuyButton(false);
			spendbutton.SetUpAsSpend(ValuToSpend, _IsGold, player);
			// ValuToSpend feeds both the button's spend setup and its "$" caption.
			spendbutton.SetUpText("$" + ValuToSpend, Vector3.One);
			Vector2 BaseSize = new Vector2(200, 100);
			spenderframe = new SpenderFrame(BaseSize);
			spenderframe.SetAllColours(ColourData.AmazonianBlue);
			// The label text id is 707 for gold and 706 otherwise.
			var Word = 706;
			if(_IsGold) {
				Word = 707;
			}
			var word = Localization.GetText(Word).ToUpper();
			toptext = new TextFrameTopText(word, BaseSize);
		}

		public bool UpdateSpendButtonHolder(Vector2 Offset, Player player, float DeltaTime) {
			var spend = spendbutton.UpdateAmazBuyButton(player, Offset, DeltaTime);
			toptext.UpdateTextFrameTopText();
			// The frame call is the left operand of ||, so it runs every frame and keeps
			// TouchedAnIcon current; either a release on the frame or the button's result returns
			// true.
			return spenderframe.UpdateSpenderFrame(Offset, player) || spend;
		}

		public void DrawSpendButtonHolder(Vector2 Offset) {
			spenderframe.DrawSpenderFrame(Offset);
            // Only the button is drawn lower, by ExtraVerticalOffset, while frame and label share
            // the plain offset.
            spendbutton.DrawAmazBuyButton(Offset + ExtraVerticalOffset);
            toptext.DrawTextFrameTopText(Offset);
		}

		public void SetPositionsOnRotate() {
			spendbutton.SetPositionsOnRotate(Vector2.Zero, false);
			spenderframe.SetPositionsOnRotate();
			// 20 in portrait; landscape uses 28 scaled by the screen ratio, e.g. 28 * 1.5 = 42.
			ExtraVerticalOffset.Y = 20;
			if(Orientation.IsLandscape) {
				ExtraVerticalOffset.Y = 28 * Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			toptext.SetPositionsOnRotate();
		}
	}
}
