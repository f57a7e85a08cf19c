/*
 * Picks the button implementation that matches the current theme's button style, and falls back to
 * a simple button for any style without a case.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Factory
{
	internal class ButtonFactory
	{
		internal static float BUTTON_LENGTH_SMALL = 200.0f;
		internal static float BUTTON_LENGTH_MEDIUM = 300.0f;
		internal static float BUTTON_LENGTH_LONG = 400.0f;
		internal static float BUTTON_LENGTH_VERY_LONG = 600.0f;
		internal static float BUTTON_LENGTH_OVERRIDE = -1.0f;
		internal static float BUTTON_LENGTH_SQUARE = -2.0f;

		/// <summary>
		/// SIMPLE builds the button from length alone and ignores buttonLength. NINE_SLICE passes
		/// both values and uses a height of 50 instead of 40.
		/// </summary>
		public static ButtonInterface CreateButton(string text, DefaultButtonLength buttonLength, float length)
		{
			switch (ThemeManager.CurrentTheme.ButtonStyle) 
			{
			case UIButtonStyle.SIMPLE:
				return new Spring.UI.Buttons.SimpleButton (text, length, 40.0f, false);
			case UIButtonStyle.NINE_SLICE:
				return new ButtonBase (text, buttonLength, length, 50.0f, true);
			}

			return new Spring.UI.Buttons.SimpleButton(text, length, 40.0f, false);
		}
	}
}
