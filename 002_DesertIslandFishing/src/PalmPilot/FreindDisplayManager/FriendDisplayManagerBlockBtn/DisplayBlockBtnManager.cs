/*
 * Draws a bar of buttons across the table that slides into view and back out, and reports which of
 * its buttons was pressed. A lerp value of 1 means hidden and nothing is drawn; at lower values
 * the bar is raised by its height times (1 - value), so at 0.5 with a height of 100 it sits 50 up.
 * LerpOn and LerpOff restart the lerp only when its target changes. The update skips all work
 * while the bar is hidden and at rest.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using SEngine;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager.FriendDisplayManagerBlockBtn
{
	class DisplayBlockBtnManager:GameObject
	{
		private LerpHandler_Float lerper;

		/// <summary>
		/// Only Y is used as the bar height; it is set from the orientation in
		/// SetPocitionsOnRotate.
		/// </summary>
		Vector2 VScale = new Vector2();

		List<MicroButton> microbuttons;

		public DisplayBlockBtnManager(Vector3 Clr,float Width=1024)
		{
			VScale.X = Width;
			this.DrawRect = Game1.WHitePixelRect;
			SetAllColours(Clr);
			SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 1, 1, 3, false);

			microbuttons = new List<MicroButton>();

			vLocation.X = 512;
		}
		public void AddButton(Vector3 Clr,float XPos,string Text,Vector3 TextClr)
		{
			MicroButton newmicrobuttom = new MicroButton(Clr,XPos,Text,TextClr);
			microbuttons.Add(newmicrobuttom);
		}
		public void LerpOn()
		{
			if (lerper.TargetValue != 0)
			{
				lerper.SetLerp(false, 1, 0, 3, true);
			}

		}
		public void LerpOff()
		{
			if (lerper.TargetValue != 1)
			{
				lerper.SetLerp(false, 0, 1, 3, true);
			}
		}
		public int UpdateDisplayBlockBtnManager(Player player, float DeltaTime, Vector2 Offset)
		{
			if (lerper.TargetValue != 1 || lerper.Value != 1)
			{
				// Buttons are placed on the bar's vertical middle; this position uses the lerp
				// value from before this frame's lerp step.
				Offset.Y -= VScale.Y * (1 - lerper.Value);
				Offset.Y += VScale.Y * 0.5f;
				int buttonpressed = -1;
				lerper.UpdateLerpHandler(DeltaTime);
				for (int i = 0; i < microbuttons.Count; i++)
				{
					if (microbuttons[i].UpdateMicroButton(DeltaTime,player, Offset))
					{
						buttonpressed = i;
					}
				}
				if (lerper.Value < 1)
				{
					Offset.Y -= VScale.Y * 0.5f;
					// While the bar is showing, a release tap lower on screen than the bar's top
					// is moved off screen, so whatever lies under the bar does not also act on it.
					if (player.player.touchinput.ReleaseTapArray[0].Y > Offset.Y)
					{
						player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
					}
				}
				// Index of the last button pressed this frame, or -1 if none was pressed.
				return buttonpressed;
			}
			else
			{
				return -1;
			}
		}
		public void DrawDisplayBlockBtnManager(Vector2 Offset)
		{
			if (lerper.Value < 1)
			{
				Offset.Y -= VScale.Y * (1 - lerper.Value);

				Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(1024, VScale.Y));


				Offset.Y += VScale.Y * 0.5f;
				for (int i = 0; i < microbuttons.Count; i++)
				{
					microbuttons[i].DrawMicroButton( Offset);
				}
			}
		}
		public void SetPocitionsOnRotate()
		{
			// Bar height is 100 in landscape and 80 times the portrait reduction multiplier
			// otherwise; the buttons are laid out from this height.
			VScale.Y = 100;
			if (!Orientation.IsLandscape)
			{
				VScale.Y = 80 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
			for (int i = 0; i < microbuttons.Count; i++)
			{
				microbuttons[i].SetPositionsOnRotate(VScale.Y);
			}
		}
	}
}
