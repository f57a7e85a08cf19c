using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Themes;

#if ANDROID
#endif

namespace Spring.UI.Keyboard
{
	internal class KeyboardLayoutHolder
	{		
		Keyboard keyboardlayoutmanager;
	
		public string CurrentString = null;

		TextDisplayForKeyboard textfisplayforkeys;

		Vector2 Position;

		int MaxCharacters;

		float CursorTimer;

		public bool StringIsAtMaximum = false;

		Vector2 ExtraOffsetBetweenKeysAndText;

		Vector2 DDITIONALOffset;

		BottomBarButtonManager bottombuttonmanager;

		string MyFriendCode = "----------";

		public KeyboardLayoutHolder(int _MaxCharacters, Spring.UI.Panel.PanelBase rootPanel)
		{
			keyboardlayoutmanager = new Keyboard();

			Position = new Vector2(rootPanel.GetPanelStartX() * 0.5f, rootPanel.GetPanelCenterY());

			textfisplayforkeys = new TextDisplayForKeyboard(_MaxCharacters);

			MaxCharacters = _MaxCharacters;

			CurrentString = "";

			StringIsAtMaximum = false;

			List<string> texts = new List<string>()
			{
				TextDB.GetText(StringID.OK)
			};

			bottombuttonmanager = new BottomBarButtonManager(texts, rootPanel);
		}

		public void SetYourOwnCode(string code)
		{
			MyFriendCode = code;
		}

		public void ClearEntry()
		{
			CurrentString = string.Empty;
		}

		public bool UpdateKeyLayoutHolder(SEngine.Player.Player player, Vector2 Offset, float DeltaTime, out bool PressedAddFriend)
		{
			PressedAddFriend = false;

			bool PressedAButton = false;
			int PressedKeyNumber = keyboardlayoutmanager.UpdateKeyboardManager(player, Offset + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset, DeltaTime, true, CurrentString.Length >= MaxCharacters);

			if (PressedKeyNumber > -1)
			{
				PressedAButton = true;
				player.touchinput.EmptyTouchInput();
				CursorTimer = 0.6f;

				if (PressedKeyNumber < 10)
				{
					if (CurrentString.Length < MaxCharacters)
					{
						CurrentString += PressedKeyNumber.ToString();
					}
				}
				else
				{
					string build = "";

					for (int x = 0; x < CurrentString.Length - 1; x++)
					{
						build += CurrentString[x].ToString();
					}

					CurrentString = build;
				}

				StringIsAtMaximum = CurrentString.Length == MaxCharacters;

				if (StringIsAtMaximum && CurrentString != MyFriendCode)
				{
					bottombuttonmanager.Activate();
				}
				else
				{
					bottombuttonmanager.Deactivate();
				}
			}

			int PressedButton = -1;
			bottombuttonmanager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out PressedButton);

			if (PressedButton > -1)
			{
				PressedAddFriend = true;
			}


			CursorTimer -= DeltaTime;

			if (CursorTimer < 0.0f)
			{
				CursorTimer = 0.6f;
			}

			return PressedAButton;
		}
		public void DrawKeyLayoutHolder(SpriteBatch pointspritebatch, Texture2D spritesheet, SEngine.SpringFont springfont, Vector2 Offset)
		{
			keyboardlayoutmanager.DrawKeyboardManager(pointspritebatch, Offset + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset);
			string DrawString = CurrentString;

			if (CursorTimer <= 0.2f)
			{
				if (DrawString.Length < MaxCharacters)
				{
					DrawString += "_";
				}
			}
			textfisplayforkeys.DrawTextDisplayForKeyBoard(pointspritebatch, spritesheet, springfont, DrawString, Offset + Position + DDITIONALOffset);

			bottombuttonmanager.DrawBottomBarButtonManager(Offset, springfont, pointspritebatch);

		}

		public void SetPositionsOnRotate(Spring.UI.Panel.PanelBase rootPanel)
		{
			keyboardlayoutmanager.SetPositionsOnRotate();
			ExtraOffsetBetweenKeysAndText = new Vector2(0.0f, -50.0f);
			DDITIONALOffset = Vector2.Zero;

			if (!Orientation.IsLandscape)
			{
				ExtraOffsetBetweenKeysAndText.Y = -OrientationMath.GetVerticalBetweenObjects(120);
				DDITIONALOffset.Y = OrientationMath.GetVerticalBetweenObjects(60);
			}

			Position = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() + ExtraOffsetBetweenKeysAndText.Y);

			textfisplayforkeys.SetPostionsOnRotate();
			bottombuttonmanager.SetPositionsOnRotate(rootPanel);
		}

	}
}
