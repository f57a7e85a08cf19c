/*
 * Two info-page entries built on UseThisThing. One moves the game to the MultiplierViewSetUp
 * state, and the other presses the journal shortcut on a device page handler. Each draws a
 * portrait placed relative to its panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using SEngine.Rendering;
namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
	class WacthVideoHint
	{

		private UseThisThing usethis;

		private SimplePortraitObject portrait;

		public WacthVideoHint()
		{

			usethis = new UseThisThing(false, Localization.GetText(2089), true);
			usethis.minibuttonpanel.SetUpAsWatchVideo();
			this.portrait = new SimplePortraitObject();
			portrait.SetAsTinyTV();
		}


		/// <summary>
		/// A true result from the panel's update counts as a press.
		/// </summary>
		public void UpdateWacthVideoHint(Vector2 Offset, Player player,float DeltaTime)
		{
			if (usethis.UpdateUseThisThing(Offset, player, DeltaTime))
			{
				// Only acts when the screen fade alpha is exactly 0, so presses while the alpha is
				// above 0 do nothing.
				if (Game1.screenfade.fAlpha == 0f)
				{
					Game1.SetNextGameState(GAMESTATE.MultiplierViewSetUp);
					Game1.screenfade.BeginFade(true);
				}
			}
			
		}


		public void DrawWacthVideoHint(Vector2 Offset)
		{
			usethis.DrawUseThisThing(Offset);
			// The portrait is placed at the page offset plus the panel's location plus its
			// PortraitOffset.
			portrait.DrawSimplePortraitObject(Offset + usethis.vLocation + usethis.PortraitOffset);
		}


		public void SetPositionsOnRotate(ref float XHeight)
		{
			// XHeight is passed by reference to the panel's own SetPositionsOnRotate.
			usethis.SetPositionsOnRotate(ref XHeight);
			portrait.SetPositionsOnRotate();
		}
	}


	class JournalNow
	{

		private  UseThisThing usethis;

		private SimplePortraitObject simpleportrait;

		public JournalNow()
		{
			simpleportrait = new SimplePortraitObject();
			simpleportrait.SetAsJournal();
			usethis = new UseThisThing(true, Localization.GetText(2091), false);
			usethis.SetForJournal();
		}

		public void UpdateJournalNow(Vector2 Offset, Player player, float DeltaTime, DesertIslandFishing.GeneralUI.DeviceStuff.BaseDevicePageHandler device)
		{
			if (usethis.UpdateUseThisThing(Offset, player, DeltaTime))
			{
				// Acts as if the Journal HUD shortcut had been pressed on the given device.
				device.ForcePressShortCut(GeneralUI.GameHUD.IconButtonType.Journal);
				
			}

		}

		public void DrawJournalNow(Vector2 Offset)
		{
			
			usethis.DrawUseThisThing(Offset);
			// Same placement rule as WacthVideoHint: panel location plus PortraitOffset plus the
			// page offset.
			simpleportrait.DrawSimplePortraitObject(this.usethis.vLocation + usethis.PortraitOffset + Offset);
		}

		
		public void SetPositionsOnRotate(ref float XHeight)
		{
			usethis.SetPositionsOnRotate(ref XHeight);
		}
	}
}
