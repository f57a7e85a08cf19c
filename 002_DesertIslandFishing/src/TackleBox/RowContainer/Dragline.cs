/*
 * Tracks and draws the horizontal scroll position of a product row. DragOffset.X stays between 0
 * and MaxScrollForDragging and moves either by an eased lerp (arrow presses, ForceMove) or, when
 * no lerp is running, by controller lateral input. UpdateDragline clamps it each frame, sets the
 * end flags and places the grey handle proportionally along the bar. SetPositipnsOnRotate must run
 * before SetUp, since the handle's width is derived from the bar length it sets.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine.Rendering;



namespace DesertIslandFishing.TackleBox.RowContainer
{
	class Dragline : GameObject
	{
		/// <summary>
		/// Only X is used; UpdateDragline keeps it within 0..MaxScrollForDragging.
		/// </summary>
		private Vector2 DragOffset;
		private Vector2 VScaleForLine;
		private GameObject DrawHandle;
		private Vector2 VScaleForDraHandle;

		private float MaxScrollForDragging;
		private float MaxScrollForDrawing_DragBar;




        public bool IsOnFarLeft;
        public bool IsOnFarRight;

		private LerpHandler_Float lerper;
		private bool IsLerping;


		public Dragline()
		{
			lerper = new LerpHandler_Float();

			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToCentre();
			SetAllColours(0.7f, 0.7f, 0.7f);



			DrawHandle = new GameObject();
			DrawHandle.DrawRect = Game1.WHitePixelRect;
			DrawHandle.SetDrawOriginToCentre();
			DrawHandle.SetAllColours(0.5f, 0.5f, 0.5f);
			// A left origin makes the handle's vLocation its left edge, which the handle placement
			// in UpdateDragline relies on.
			DrawHandle.DrawOrigin.X = 0;

		}


        public void ForceMove(float MoveThsFar)
		{
			AutoMove(MoveThsFar);
		}
        public void PressedArrowButton(bool Right)
		{
			if (Right)
			{
				if (!IsLerping)
				{
					// Each step is one bar length. A press during a running lerp extends the
					// target instead of restarting, so quick presses add up; two right presses
					// with a 900 bar from 0 aim for 1800 before the clamp.
					lerper.SetLerp(true, DragOffset.X, DragOffset.X + VScaleForLine.X, 3, true); ;
					IsLerping = true;
				}
				else
				{
					lerper.TargetValue += VScaleForLine.X;
				}


				// The right branch clamps only the top and the left branch only the bottom, the
				// only end a step in that direction can pass.
				if (lerper.TargetValue > MaxScrollForDragging)
				{
					lerper.TargetValue = MaxScrollForDragging;
				}
			}
			else
			{
				if (!IsLerping)
				{
					lerper.SetLerp(true, DragOffset.X, DragOffset.X - VScaleForLine.X, 3, true); ;
					IsLerping = true;
				}
				else
				{
					lerper.TargetValue -= VScaleForLine.X;
				}


				if (lerper.TargetValue < 0)
				{
					lerper.TargetValue = 0;
                }
               
			}
			
			
		}
		private void AutoMove(float MoveByThisMuch)
		{
			
			// Unlike the arrow steps, the amount may have either sign, so both bounds are clamped.
			if (!IsLerping)
			{
				lerper.SetLerp(true, DragOffset.X, DragOffset.X + MoveByThisMuch, 3, true); ;
				IsLerping = true;
			}
			else
			{
				lerper.TargetValue += MoveByThisMuch;
			}


			if (lerper.TargetValue > MaxScrollForDragging)
			{
				lerper.TargetValue = MaxScrollForDragging;
			}

			if (lerper.TargetValue < 0)
			{
				lerper.TargetValue = 0;
            }
		}

		public Vector2 GetDragOffset()
		{
			return -DragOffset;
		}

		public void UpdateDragline(Player player, float DeltaTime, bool SomethingOnThisLineIsSelected_CanControllerDrag)
		{
			IsOnFarLeft = false;
			IsOnFarRight = false;

            // The lerp ends only when Value exactly equals TargetValue; until then manual control
            // is ignored.
            if (IsLerping)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                if (lerper.Value == lerper.TargetValue)
                {
                    IsLerping = false;
                }

                DragOffset.X = lerper.Value;

            }
            else
            {
                //control this manually.
                if (SomethingOnThisLineIsSelected_CanControllerDrag)
                {
                   
                    if (player.inputmap.LateralDragValue != 0)
                    {
                        // Controller drag runs at 600 units per second at full deflection; 0.016 s
                        // at 1.0 moves 9.6.
                        DragOffset.X += DeltaTime * player.inputmap.LateralDragValue * 600;

                    }
                }
            }

			// With MaxScrollForDragging at 0 both checks pass, so a row that fits on screen is
			// flagged at both ends.
			if (DragOffset.X >= MaxScrollForDragging)
			{
				DragOffset.X = MaxScrollForDragging;
				IsOnFarRight = true;
			}

			if (DragOffset.X <= 0f)
			{
				DragOffset.X = 0;
				IsOnFarLeft = true;
			}

			// The handle moves by the scroll fraction of its free travel; offset 100 of 400 with
			// 600 free travel puts it 150 past LeftSpace.
			DrawHandle.vLocation.X = MobileDeviceFrame.LeftSpace + MaxScrollForDrawing_DragBar * (DragOffset.X / MaxScrollForDragging);
		}

		public void SetUp(float Width)
		{
			//add edge for proper offset
			Width += MobileDeviceFrame.LeftSpace * 2;


			// Visible width is a 1024-wide screen minus both margins.
			float FullScreenWidth = 1024 - MobileDeviceFrame.LeftSpace * 2;


			// A row that has not been scrolled starts with the handle hidden and flagged at its
			// right end; the branch below reverses both if the content is wider than the screen.
			if (DragOffset == Vector2.Zero)
			{
				DrawHandle.bActive = false;


				IsOnFarRight = true;
			}


			if (Width > FullScreenWidth)
			{
				MaxScrollForDragging = Width - FullScreenWidth;

				DrawHandle.bActive = true;
				// The handle's share of the bar equals the visible share of the content. Content
				// twice the visible width gives a handle half the bar, and the other half becomes
				// its travel.
				VScaleForDraHandle.X = FullScreenWidth / Width;
				VScaleForDraHandle.X *= VScaleForLine.X;
				VScaleForDraHandle.Y = 6;
				MaxScrollForDrawing_DragBar = VScaleForLine.X - VScaleForDraHandle.X;

				DrawHandle.vLocation.X = MobileDeviceFrame.LeftSpace;

                IsOnFarRight = false;
			}

			// Whatever the width, SetUp leaves the row flagged at its left end.
			IsOnFarLeft = true;
		}

		public void DrawDragline(Vector2 Offset)
		{
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScaleForLine);

			if (DrawHandle.bActive)
			{
				DrawHandle.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScaleForDraHandle);
			}
		}

		public void SetPositipnsOnRotate()
		{
			// With the centred origin the bar's left edge lands at LeftSpace, where the handle
			// starts. Its length leaves a margin of three LeftSpace on the right.
			vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f - MobileDeviceFrame.LeftSpace;
			VScaleForLine.X = Sengine.ReferenceScreenRes.X - MobileDeviceFrame.LeftSpace * 4;
			VScaleForLine.Y = 3;
		}
		
	}
}
