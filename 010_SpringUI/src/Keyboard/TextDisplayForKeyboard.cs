using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.Generic;

#if ANDROID
#endif

namespace Spring.UI.Keyboard
{
	internal class TextDisplayForKeyboard : SEngine.GameObject
	{
		GameObject FrameThing;

		Vector2 vScale;
		Vector2 BaseScale;

		int MaxCharacters;

		Vector2 ExtraOffsetForText;

		public TextDisplayForKeyboard(int _MaxCharacters) : 
		base()
		{
			MaxCharacters = _MaxCharacters;

			FrameThing = new GameObject();
			FrameThing.DrawRect = AssetContainer.WhitePixelRect;
			FrameThing.SetDrawOriginToCentre();

			FrameThing.vLocation.X = 0.0f;

			SetAllColours(0.0f, 0.0f, 0.0f);
			FrameThing.SetAllColours(0.8f, 0.8f, 0.8f);
		}

		public void UpdateTextDisplayForKeyBoard()
		{
			
		}
		
		public void DrawTextDisplayForKeyBoard(SpriteBatch pointspritebatch, Texture2D spritesheet, SEngine.SpringFont springfont, string CurrentString, Vector2 Offset)
		{

			Offset.Y -= 150;

			FrameThing.Draw(pointspritebatch, spritesheet, Offset, vScale);
			
			if (!string.IsNullOrEmpty(CurrentString))
			{
				TextFunctions.DrawTextWithDropShadow(CurrentString, scale, Offset + vLocation + ExtraOffsetForText, GetColour(), fAlpha, springfont, pointspritebatch);
			}
		}

		public void SetPostionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation(6.0f, false);

			FrameThing.vLocation.Y = (4.5f * scale);

			ExtraOffsetForText = Vector2.Zero;
			
			if (!Orientation.IsLandscape)
			{
				ExtraOffsetForText.Y = OrientationMath.GetVerticalBetweenObjects(-20.0f);

				FrameThing.vLocation.Y = 0.0f;
			}
			

			string FindSizeString = "";

			for (int x = 0; x < MaxCharacters; x++)
			{
				FindSizeString += "9";
			}


			BaseScale = SpringFontUtil.MeasureString(FindSizeString, AssetContainer.Font) * scale;

			vLocation = new Vector2(-(BaseScale.X * 0.5f), 0.0f);


			vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BaseScale, true, false, true);

			Vector2 Buffer = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5.0f), true, false, true);
			vScale += Buffer;
		}

	}
}
