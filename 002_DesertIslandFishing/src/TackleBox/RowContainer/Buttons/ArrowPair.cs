/*
 * Pairs left and right arrow buttons with a Dragline so a row of products can be paged
 * horizontally by tapping arrows or, for the controller-selected row, with the bumpers. SetUp
 * sizes the scroll range, UpdateArrowPair moves it, and GetDraglineOffset supplies the content
 * shift the row applies. Disable stops both update and draw without resetting the scroll.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.ItemEntry;

namespace DesertIslandFishing.TackleBox.RowContainer.Buttons
{
	class ArrowPair
	{
		ArrowButtonThing LeftArrow;
		ArrowButtonThing RightArrow;
		Dragline dragline;
		bool IsDisabled;

        public ArrowPair()
        {
            IsDisabled = false;
            LeftArrow = new ArrowButtonThing(true);
            RightArrow = new ArrowButtonThing(false);
            dragline = new Dragline();
        }

		public void ForceMove(float GoThisFar)
		{
			dragline.ForceMove(GoThisFar);
		}


		public void UpdateArrowPair(Vector2 Offset, float DeltaTime, Player player, ref int PressedThisIndex, bool ThisRowIsSelectedWithCOntroller = false)
		{
			if (IsDisabled)
				return;

            // The dragline is updated first so its far-left and far-right flags are current when
            // the arrows and bumpers test them this frame.
            dragline.UpdateDragline(player, DeltaTime, ThisRowIsSelectedWithCOntroller);


            bool LeftPressed = LeftArrow.UpdateArrowButtonThing(Offset, player, dragline.IsOnFarLeft, DeltaTime);
			bool RightPressed = RightArrow.UpdateArrowButtonThing(Offset, player, dragline.IsOnFarRight, DeltaTime);

			// Bumpers only count for the selected row and are ignored when already at the matching
			// end.
			if((player.inputmap.CycleLeft_LB && !dragline.IsOnFarLeft) && ThisRowIsSelectedWithCOntroller)
			{
				LeftPressed = true;
			}

			if ((player.inputmap.CycleRight_RB && !dragline.IsOnFarRight) && ThisRowIsSelectedWithCOntroller)
			{
				RightPressed = true;
			}


			if (LeftPressed || RightPressed)
			{
                // If both directions fire, RightPressed wins. Input is cleared and the next tap
                // release cancelled so the same press does not also select a product, and
                // PressedThisIndex is reset to -1 for the caller.
                dragline.PressedArrowButton(RightPressed);
				player.ClearAllInput();
				player.player.touchinput.CancelNextTapRelease = true;
				PressedThisIndex = -1;
			}
			
			
		}

		public Vector2 GetDraglineOffset()
		{
			return dragline.GetDragOffset();
		}



        /// <summary>
        /// GetDragOffset is negated, so the sum is the on-screen x. For example, scrolled by 200
        /// with XPos 1150 gives 950, which is past 900, so the row pages right one step.
        /// </summary>
        public void CheckForceOffset(float XPos)
        {
            if (dragline.GetDragOffset().X + XPos > 900)
            {
                dragline.PressedArrowButton(true);
            }
            else if (dragline.GetDragOffset().X + XPos < 0)
            {
                dragline.PressedArrowButton(false);
            }
        }
		public void DrawArrowPair(Vector2 Offset, Vector2 OffsetForDragLine, bool SkipDrawingDragLine = false)
		{
			if (IsDisabled)
				return;

			if(!SkipDrawingDragLine)
			{
				dragline.DrawDragline(OffsetForDragLine);
			}
			



			LeftArrow.DrawArrowButtonThing(Offset);
			RightArrow.DrawArrowButtonThing(Offset);

			
		}

		public void SetPositionsOnRotate()
		{
			dragline.SetPositipnsOnRotate();
		}

		public void Enable()
		{
			IsDisabled = false;
			
		}

		public void Disable()
		{
			IsDisabled = true;
		}

		public void SetUp(float LengthOfAll)
		{
			dragline.SetUp(LengthOfAll);
			// The row starts at its left end, so the left arrow starts fully transparent.
			LeftArrow.SetAlpha(0f);
		}

	}
}
