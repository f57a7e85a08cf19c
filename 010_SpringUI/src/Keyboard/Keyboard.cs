using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Generic;

#if ANDROID
using Android.Util;
#endif

namespace Spring.UI.Keyboard
{
	internal class Key : SEngine.GameObject
	{
		GameObject HighlightKey = null;

		public int ButtonIndex = -1;

		public Key(int _ButtonIndex) : 
		base()
		{		
			scale = 3.0f;
			ButtonIndex = _ButtonIndex;			
			DrawRect = new Rectangle(0, 70, 27, 27);	
			DrawRect.X += 28 * ButtonIndex;			

			float w = scale * 28.0f;

			vLocation.X = (w * ButtonIndex);
			vLocation.X -= (w * 5.0f);
			vLocation.X += 512.0f;

			SetDrawOriginToCentre();
			HighlightKey = new GameObject();
			HighlightKey.scale = scale;
			HighlightKey.DrawRect = DrawRect;
			HighlightKey.DrawRect.Y += 28;
			HighlightKey.SetAlpha(0.0f);
			HighlightKey.SetDrawOriginToCentre();
		}

		public bool UpdateKey(Vector2 Offset, Player player, float DeltaTime, bool CanPress, bool StringAtMaxLength)
		{
			bool Pressed = false;

			if (CanPress)
			{
				if (player.touchinput.MultiTouchTapArray[0].X >= 0.0f)
				{
					Pressed = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y, player.touchinput.MultiTouchTapArray[0]);
				}

				if (Pressed)
				{
					if (StringAtMaxLength)
					{
						HighlightKey.SetAllColours(1.0f, 0.5f, 0.5f);
					}
					else
					{
						HighlightKey.SetAllColours(1.0f, 1.0f, 1.0f);
					}
					HighlightKey.SetAlpha(false, 0.3f, 1.0f, 0.0f);
				}
			}
			HighlightKey.UpdateColours(DeltaTime);

			return Pressed;
		}

		public void DrawKey(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Draw(pointspritebatch, AssetContainer.SocialSprite, Offset);
			if (HighlightKey.fAlpha > 0.0f)
			{
				HighlightKey.Draw(pointspritebatch, AssetContainer.SocialSprite, vLocation + Offset);				
			}
		}

		public void UpdateHighlightKeyScale()
		{
			HighlightKey.scale = scale;
		}

		public void SetPositionsOnRotate(int _ButtonIndex)
		{
			scale = 3.0f;

			float w = scale * 28.0f;		

			vLocation.X = (w * ButtonIndex);
			vLocation.X -= (w * 5.0f);
			vLocation.X += 512.0f;
			vLocation.Y = 0.0f;

			if (!Orientation.IsLandscape)
			{

				scale = OrientationMath.GetScaleToMatchRotation(3.0f, false);
				w = scale * 28.0f;

				float ButtonX = ButtonIndex % 3;
				int ButtonY = (int)(_ButtonIndex / 3);

				vLocation.X = (w * ButtonX);
				vLocation.X -= (w * 1.0f);
				vLocation.X += 512.0f;
				vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100.0f) * ButtonY;
			}
		
			HighlightKey.scale = scale;

		}
	}

	internal class Keyboard
	{
		Key[] keys;

		public Keyboard()
		{
			keys = new Key[11];

			for (int x = 0; x < 11; x++)
			{
				keys[x] = new Key(x);
			}
		}

		public int UpdateKeyboardManager(Player player, Vector2 Offset, float DeltaTime, bool CanPressButtons, bool StringAtMaxLength)
		{
			int PressedButton = -1;
			for (int x = 0; x < keys.Length; x++)
			{
				bool Pressed = keys[x].UpdateKey(Offset, player, DeltaTime, CanPressButtons, StringAtMaxLength);

				if (Pressed)
				{
					PressedButton = keys[x].ButtonIndex;
				}
			}
			return PressedButton;
		}
		public void DrawKeyboardManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			for (int x = 0; x < keys.Length; x++)
			{
				keys[x].DrawKey(pointspritebatch, Offset);
			}
		}

		void RearrangeKeyboard()
		{
			//keys 1-9 fill slots 0-8, starting in the top left and moving forwards

			for (int x = 1; x < 10; x++)
			{
				keys[x].scale = OrientationMath.GetScaleToMatchRotation(3.0f, false);			
				
				float w = keys[x].scale * 28.0f;

				float ButtonX = (keys[x].ButtonIndex - 1) % 3;
				int ButtonY = (int)((keys[x].ButtonIndex - 1) / 3);
				
				keys[x].vLocation.X = (w * ButtonX);
				keys[x].vLocation.X -= (w * 1.0f);
				keys[x].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100.0f) * ButtonY;

				keys[x].UpdateHighlightKeyScale();				
			}

			//0 into slot 10
			keys[0].scale = keys[8].scale;
			keys[0].vLocation.X = keys[8].vLocation.X;
			keys[0].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100.0f) * 3;
			keys[0].UpdateHighlightKeyScale();
			

			//backspace into slot 11
			keys[10].scale = keys[9].scale;
			keys[10].vLocation.X = keys[9].vLocation.X;
			keys[10].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100.0f) * 3;
			keys[10].UpdateHighlightKeyScale();
		}
		public void SetPositionsOnRotate()
		{
			RearrangeKeyboard();

		}
	
	}

	
}
