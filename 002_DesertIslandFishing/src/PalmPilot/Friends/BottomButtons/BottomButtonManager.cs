/*
 * Draws a black bar at 80% alpha, anchored at its bottom-left corner, that holds the bottom
 * buttons of the party screen. The PartyScreenState passed in decides which buttons appear. Each
 * frame the update asks every button for a press and returns its index. It also wipes any release
 * tap that falls inside the bar, so that the screen behind the bar does not react to it. vScale
 * stays zero and vLocation stays unset until SetPositionsOnRotate runs, and both the bar and its
 * buttons are placed from those two values.
 */
using System;
using System.Collections.Generic;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.Friends.BottomButtons

{
		class BottomButtonManager : GameObject
		{
			List<lerpButton> bottombuttons;
			Vector2 vScale;
			/// <summary>
			/// Any state other than the three handled below leaves the button list empty, so the
			/// updates return -1 and only the bar itself is drawn.
			/// </summary>
			public BottomButtonManager(PartyScreenState partyscreenstate)
			{
				bottombuttons = new List<lerpButton>();
      	SetAllColours(0, 0, 0);
				DrawRect = Game1.WHitePixelRect;
				SetAlpha(0.8f);
				SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);

				if (partyscreenstate == PartyScreenState.SwitchDisplayName)
				{

					lerpButton one = new lerpButton(false, Localization.GetText(1456));
					bottombuttons.Add(one);
					lerpButton two = new lerpButton(false, Localization.GetText(1517));
					bottombuttons.Add(two);
				}
				if (partyscreenstate == PartyScreenState.ShowingFriends)
				{
					lerpButton one = new lerpButton(false, Localization.GetText(1456));
					bottombuttons.Add(one);
					lerpButton two = new lerpButton(false, Localization.GetText(1518));
					bottombuttons.Add(two);
				}
				if (partyscreenstate == PartyScreenState.EnterUserCode)
				{
					lerpButton one = new lerpButton(false, Localization.GetText(1520));
					bottombuttons.Add(one);
				}

			}

			/// <summary>
			/// Index must be lower than the number of buttons the current state created.
			/// </summary>
			public void ActivateOne(int Index, bool IsActivate= true)
			{
				if (IsActivate)
				{
					bottombuttons[Index].Activate();
				}
				else
				{
					bottombuttons[Index].Deactivate();
				}
			}

			public void ActivateAll(bool IsActivate = true)
			{
				for (int i = 0; i < bottombuttons.Count; i++)
				{
					if (IsActivate)
					{
						bottombuttons[i].Activate();
					}
					else
					{
						bottombuttons[i].Deactivate();
					}
				}
			}

			/// <summary>
			/// Returns -1 when no button reports a press. If more than one does, the highest index
			/// wins, because later buttons overwrite rValue.
			/// </summary>
			public int UpdateBottomButtonManager(Microsoft.Xna.Framework.Vector2 Offset, Player player, float DeltaTime)
			{
				int rValue = -1;
				for (int i = 0; i < bottombuttons.Count; i++)
				{
					if (bottombuttons[i].UpdatelerpButton(DeltaTime, player, Offset + vLocation))
					{
						rValue = i;
					}
				}
				// Since the origin is at the bottom-left, vLocation.Y - vScale.Y is the top edge
				// of the bar. The first release tap, if it lands below that edge, is moved
				// off-screen to (-1000, -1000). This happens after the buttons have been updated,
				// so they still get to see the tap.
				if (player.player.touchinput.ReleaseTapArray[0].Y > vLocation.Y - vScale.Y)
				{
					player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
				}
				return rValue;
			}

			public void DrawBottomButtonManager(Microsoft.Xna.Framework.Vector2 Offset)
			{
				Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
				for (int i = 0; i < bottombuttons.Count; i++)
				{
					bottombuttons[i].DrawlerpButton(Offset + vLocation);
				}
			}

     
        public void SetPositionsOnRotate()
        {
						vScale = new Vector2(1000, 100);
						// The bar's anchor sits at x 512 and rises by TopSpace from y 768.
						vLocation = new Vector2(512, 768 - MobileDeviceFrame.TopSpace);
						// The height comes from the rotation helper, and the width is then forced
						// back to 1000.
						vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(100, 75), true, true, true);
						vScale.X = 1000;

           for (int i = 0; i < bottombuttons.Count; i++)
					{
						// Each button gets its own index and the total count so that it can work
						// out its own place in the row.
						bottombuttons[i].SetPositionsOnRotate(i,bottombuttons.Count);
					}

        }





    }



}
