/*
 * Holds one line of localized text reporting a tank purchase. One constructor covers the limit
 * case, or the requirement message filled with the target value and the player's completed trades.
 * The other covers success or failure. The text is laid out at a fixed vertical offset and laid
 * out again whenever the orientation flips.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
	internal class PurchaseResultManager
	{
		private BuyDes text;

		private Vector2 Offset;

		public PurchaseResultManager(bool isAtMax, Player player, int TargetValue)
		{
			if (isAtMax)
			{
				// The limit message is upper-cased. The other message is used as localized.
				text = new BuyDes(Localization.GetText(1931).ToUpper(), false);
			}
			else
			{
				string text = Localization.GetText(1930);
				// Slot 0 of the localized format gets the target value, and slot 1 gets the number
				// of trades already completed.
				text = string.Format(text, TargetValue, player.trades.GetTotalTradesCompleted());
				this.text = new BuyDes(text, false);
			}
			SetPositionsOnRotate();
		}

		public PurchaseResultManager(bool DidBuy)
		{
			string fsD = Localization.GetText(1896);
			// The message shown depends on the purchase outcome: one text when the tank was
			// bought, another when it was not.
			if (!DidBuy)
			{
				fsD = Localization.GetText(700);
			}
			text = new BuyDes(fsD, false);
			SetPositionsOnRotate();
		}

		public void UpdatePurchaseResultManager(Player player, float DeltaTime)
		{
			// The layout is only recalculated on the frame the orientation flips, not every frame.
			if (Orientation.RotationFlippedThisFrame)
			{
				SetPositionsOnRotate();
			}
		}

		public void DrawPurchaseResultManager(float AlphaMultiplier)
		{
			text.DrawBuyDes(Offset, AlphaMultiplier);
		}

		public void SetPositionsOnRotate()
		{
			Offset.Y = 200f;
			text.SetPositionsOnRotate();
		}
	}
}
