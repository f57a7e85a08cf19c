/*
 * Chooses the frame implementation from the current theme's button style, as ButtonFactory does.
 * SIMPLE gives a flat SimpleFrame, NINE_SLICE gives a bordered FrameBase flagged as a button, and
 * any other style gives a SimpleFrame.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Factory
{
	internal class FrameFactory
	{
		public static FrameInterface CreateFrame(float width, float height, bool drawFromTopLeft = true)
		{
			switch (ThemeManager.CurrentTheme.ButtonStyle) 
			{
			case UIButtonStyle.SIMPLE:
				return new SimpleFrame (width, height, drawFromTopLeft);
			case UIButtonStyle.NINE_SLICE:
				return new FrameBase (new Vector2 (width, height), true, drawFromTopLeft);
			}

			return new SimpleFrame (width, height, drawFromTopLeft);
		}

	}
}
