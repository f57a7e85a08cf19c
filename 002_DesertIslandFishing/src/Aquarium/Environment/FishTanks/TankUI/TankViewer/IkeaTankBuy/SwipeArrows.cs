/*
 * Groups a left and a right PageArrow so that a page can check both for taps, draw either one, and
 * move them together after a screen rotation.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Objects;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
	class SwipeArrows
	{

		private PageArrow LeftArrow;
		private PageArrow RightArrow;


		public SwipeArrows()
		{
			this.LeftArrow = new PageArrow(true);
			this.RightArrow = new PageArrow(false);

		}

		/// <summary>
		/// Returns -1 when the left arrow reports a tap, 1 for the right and 0 otherwise. The
		/// arrows are only checked when _Alpha is exactly 1. If both report a tap, left wins.
		/// </summary>
		public int UpdateSwipeArrows(float _Alpha,Player player)
		{

			int AnswerToReturn = 0;
			if (_Alpha == 1f)
			{
				if (LeftArrow.UpdateSwipeArrows(player))
				{
					AnswerToReturn = -1;
				}
				else if (RightArrow.UpdateSwipeArrows(player))
				{
					AnswerToReturn = 1;
				}
			}
			return AnswerToReturn;
		}


		public void DrawSwipeArrows(float _Alpha, bool DrawLeft, bool DrawRight, float MainALpha, Vector2 Offset)
		{
			// The two alphas multiply, e.g. 0.5 and 0.8 draw at 0.4.
			_Alpha *= MainALpha;

		

			if (DrawLeft)
			{
				this.LeftArrow.DrawPageArrow(_Alpha, Offset);
			}

			if (DrawRight)
			{
				this.RightArrow.DrawPageArrow(_Alpha, Offset);
			}


		}


		public void SetPositionsOnRotate(bool PullInForFrame)
		{
			this.LeftArrow.SetPositionsOnRotate(PullInForFrame);
			this.RightArrow.SetPositionsOnRotate(PullInForFrame);
		}
	}
}
