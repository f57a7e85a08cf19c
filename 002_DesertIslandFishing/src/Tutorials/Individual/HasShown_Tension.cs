/*
 * Shows one message warning against reeling too fast, worded for controller or touch, and freezes
 * play while it is up. Each update zeroes the caller's DeltaTime and clears all input. A tap or
 * confirm deactivates the tutorial through TutorialManager once the renderer reports it is already
 * complete.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.Tutorials.Individual
{
	class HasShown_Tension
	{
		private TutorialRenderer renderer;
		private Vector2 Position;

		public HasShown_Tension()
		{
			string text = Localization.GetText((int)StringID.Tutorial_Great_Job_We_dont_want_to_reel_in_too_fast_It_can_make_your_line_snap_);

			if (FlagSettings.UsingController)
			{
				text = Localization.GetText((int)StringID.Tutorial_Dont_reel_in_too_fast__or_you_wont_be_able_to_react_when_the_fish_begins_to_pull);
			}

			renderer = new TutorialRenderer(text, true);

			SetPositionsOnRotate();
		}

		public void UpdateHasShown_Tension(ref float DeltaTime, Player player)
		{
			if (Orientation.RotationFlippedThisFrame == true)
			{
				SetPositionsOnRotate();
			}

			renderer.UpdateTutorialRenderer(DeltaTime);

			if (player.player.touchinput.MultiTouchTapArray[0].X > 0
				|| player.inputmap.ConfirmPressed)
			{
				if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
				{
					TutorialManager.DeactivateTutorial(player);
				}
			}
			// DeltaTime comes by ref, so zeroing it pauses the caller this frame. Input is cleared
			// after the tap check so the tap never reaches the game.
			DeltaTime = 0;
			player.inputmap.ClearAllInput(player);
		}

		public void DrawHasShown_Tension()
		{
			renderer.DrawTutorialRenderer(Position);
		}

		private void SetPositionsOnRotate()
		{
			float texLength = 100f;

			renderer.SetPositionsOnRotate();
			// The landscape X grows with the screen ratio: 400 - 100 + 100 *
			// ScreenRatioUpwardsMultiplier.Y. In portrait, the box's right edge sits 200 short of
			// 1024.
			Position = new Vector2(400f -texLength + (texLength * Sengine.ScreenRatioUpwardsMultiplier.Y), 200f);
			if (!Orientation.IsLandscape)
			{
				Position = new Vector2(0.0f, 200f);
				Position.X = 1024f - renderer.GetTextBoxWidth();
				Position.X -= 200f;
			}
		}
	}
}
