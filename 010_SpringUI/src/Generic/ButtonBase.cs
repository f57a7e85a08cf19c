/*
 * A text button made of a FrameBase for the outline and a text object drawn on top of it. Location
 * is added to every caller offset, both for hit tests and for drawing. The ButtonInterface members
 * pass sizing, updates, mouse-over state and touch handling through to the frame. When drawn, the
 * text is darkened if the button is disabled or the pointer is over it. SetPositionsOnRotate must
 * run after an orientation change so the text scale and vertical centre follow the frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Generic
{
	internal class ButtonBase : ButtonInterface
	{			
		public Vector2 Location;
		public float ButtonLength;
		
		FrameBase Frame;
		GameObject TextObject;

		string Text;
		bool IsButton;
		bool Enabled;

		float DefaultButtonHeight;

		internal static float BufferSize = 4;

		public ButtonBase(string text, DefaultButtonLength defaultButtonLength = DefaultButtonLength.COUNT, float length = -1, float buttonHeight = 50, bool isButton = true)
		{
			// COUNT means no preset, so the explicit length is used and the default of -1 applies
			// when none is given. PLUS_BUTTON makes the button square by reusing the height.
			switch (defaultButtonLength)
			{
				case DefaultButtonLength.PLUS_BUTTON: ButtonLength = buttonHeight; break;
				case DefaultButtonLength.SMALL: ButtonLength = 200; break;
				case DefaultButtonLength.MEDIUM: ButtonLength = 300; break;
				case DefaultButtonLength.LONG: ButtonLength = 400; break;
				case DefaultButtonLength.VERY_LONG: ButtonLength = 600; break;
				case DefaultButtonLength.COUNT: ButtonLength = length; break;
			}

			IsButton = isButton;
			DefaultButtonHeight = buttonHeight;

			Frame = new FrameBase(new Vector2(ButtonLength, buttonHeight), true, false, 4.0f);

			Text = text;

			TextObject = new GameObject();
			TextObject.scale = 3.0f;
			TextObject.vLocation.Y = 2.0f;

			Enabled = true;

			// The text is upper-cased only here, so text set later through SetText keeps its
			// casing, although the draw call is still passed the theme's caps flag.
			if (ThemeManager.CurrentTheme.RenderTextInCaps)
			{
				Text = Text.ToUpper();
			}
		}

		public void SetColour(FrameColour colour)
		{
			Frame.SetColour(colour);
		}

		public void SetText(string text)
		{
			Text = text;
		}

		public float GetHeight()
		{
			return Frame.GetHeight();
		}

		public float GetWidth()
		{
			return Frame.GetWidth();
		}

		public void SetAsButton(bool isButton)
		{
			Frame.SetAsButton(isButton);
		}

		public bool CheckTouch(Vector2 touchLocation, Vector2 offset, out bool buttonLocked)
		{
			// Unlike the interface overload, this one still hit-tests a disabled button and only
			// reports through buttonLocked that it is locked.
			buttonLocked = !Enabled;
			return Frame.CheckTouch(touchLocation, offset + Location, 0.0f);
		}

		#region ButtonInterface

			Vector2 ButtonInterface.GetLocation()
			{
				return Location;
			}

			bool ButtonInterface.CheckTouch(Player player, Vector2 offset, bool useReleaseTap)
			{
				// A disabled button never reports a touch. Otherwise only the first entry of the
				// release-tap or the tap array is tested, chosen by useReleaseTap.
				if(!Enabled)
				{
					return false;
				}
				else if (useReleaseTap)
				{
					return Frame.CheckTouch(player.touchinput.ReleaseTapArray[0], offset + Location, 0.0f);
				}

				return Frame.CheckTouch(player.touchinput.MultiTouchTapArray[0], offset + Location, 0.0f);
			}

			float ButtonInterface.GetWidth()
			{
				return Frame.GetWidth();
			}

			float ButtonInterface.GetHeight()
			{
				return Frame.GetHeight();
			}

			void ButtonInterface.SetLocation(Vector2 location)
			{
				Location = location;
			}

			void ButtonInterface.Update(float deltaTime)
			{
				Frame.UpdateFrameBase(deltaTime);
			}

			bool ButtonInterface.Enabled()
			{
				return Enabled;
			}

			void ButtonInterface.SetEnable(bool enabled)
			{
				Enabled = enabled;
			}

			public void ActivateAnimation(bool fromHold)
			{
				Frame.ActivateAnimation(fromHold);
			}

			public void SetIsMouseOver(bool isOver)
			{
				Frame.IsMouseOver = isOver;
			}

			void ButtonInterface.SetIsMouseOver(bool isOver)
			{
				Frame.IsMouseOver = isOver;
			}

			public void UpdateFF_Button(float deltaTime)
			{
				Frame.UpdateFrameBase(deltaTime);
			}

			public void DrawButtonBase(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
			{
				// While the pointer is over the button, frame and text move down and right by 2
				// pixels together, giving a pressed look.
				if (Frame.IsMouseOver)
				{
					Offset += new Vector2(2.0f, 2.0f);
				}

				Frame.DrawFrameBase(Location + Offset, spritebatch, !Enabled);

				Color c = TextObject.GetColour();

				// Each channel is scaled and then truncated by the byte cast. For example, R = 200
				// becomes 60 when disabled, or 140 under the pointer; disabled takes priority over
				// hover.
				if (!Enabled)
				{
					c.R = (byte)(c.R * 0.3f);
					c.G = (byte)(c.G * 0.3f);
					c.B = (byte)(c.B * 0.3f);
				}
				else if(Frame.IsMouseOver)
				{
					c.R = (byte)(c.R * 0.7f);
					c.G = (byte)(c.G * 0.7f);
					c.B = (byte)(c.B * 0.7f);
				}

				TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + Location + Offset, c, TextObject.fAlpha, springfont, spritebatch, false, ThemeManager.CurrentTheme.RenderTextInCaps);
			}

			void ButtonInterface.DrawButton(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
			{
				if(Frame.IsMouseOver)
				{
					offset += new Vector2(2.0f, 2.0f);
				}

				Frame.DrawFrameBase(Location + offset, spritebatch, !Enabled);

				Color c = TextObject.GetColour();

				if (!Enabled)
				{
					c.R = (byte)(c.R * 0.3f);
					c.G = (byte)(c.G * 0.3f);
					c.B = (byte)(c.B * 0.3f);
				}
				else if (Frame.IsMouseOver)
				{
					c.R = (byte)(c.R * 0.7f);
					c.G = (byte)(c.G * 0.7f);
					c.B = (byte)(c.B * 0.7f);
				}

				TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + Location + offset, c, TextObject.fAlpha, springfont, spritebatch, false, ThemeManager.CurrentTheme.RenderTextInCaps);
			}

			public virtual void SetPositionsOnRotate()
			{
				// The frame is repositioned before the text's Y is read from Frame.Location and
				// its height, so the text centres on the new frame and not the old one.
				TextObject.scale = OrientationMath.GetScaleToMatchRotation(3.0f, false);
				Frame.SetPositionsOnRotate();
				TextObject.vLocation.Y = (Frame.Location.Y + (Frame.GetHeight() * 0.5f));
			}

			void ButtonInterface.SetPositionsOnRotate(float extraScale)
			{
				SetPositionsOnRotate();
			}

		#endregion
	}
}
