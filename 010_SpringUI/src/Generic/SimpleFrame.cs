/*
 * Implements the flat frame style as one white pixel from the social sprite sheet, stretched to
 * the frame size and tinted through the GameObject colour methods. vScale holds the drawn size.
 * Location holds the draw shift, which is non-zero only when the frame is centred.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Colour;
using Spring.UI.Interfaces;
namespace Spring.UI.Generic
{
	/// <summary>
	/// Inherits drawing, colour handling and vLocation from GameObject.
	/// </summary>
	internal class SimpleFrame : GameObject, FrameInterface
	{
		public Vector2 vScale;
		public Vector2 Location;
		float Width;
		float Height;
		bool DrawFromTopLeft;
			
		public SimpleFrame(float width, float height, bool drawFromTopLeft = true)
		{
			Width = width;
			Height = height;
			this.DrawRect = AssetContainer.WhitePixelRect;
			DrawFromTopLeft = drawFromTopLeft; 

			vScale.X = Width;
			vScale.Y = Height;
			// Centring shifts Location by half the size, so a 200 by 100 frame starts at (-100,
			// -50) relative to the draw offset.
			if (!DrawFromTopLeft)
			{
				Location = Location - (vScale * 0.5f);
			}
		}
		public void DrawFrame(Vector2 offset, SpriteBatch spritebatch)
		{
			offset += Location;
			Draw (spritebatch, AssetContainer.SocialSprite, offset, vScale);
		}

		public void SetPositionsOnRotate()
		{
            // Recomputes the drawn size from the stored Width and Height, then resets Location so
            // the centring shift matches the new size.
            vScale = (SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait (new Vector2 (Width, Height), true, true, true));
			Location = Vector2.Zero;
			if (!DrawFromTopLeft)
			{
				Location = Location - (vScale * 0.5f);
			}
		}

		public Vector2 GetVScale()
		{
			return vScale;
		}

		#region interface only methods
		float FrameInterface.GetHeight ()
		{
			return vScale.Y;
		}
		float FrameInterface.GetWidth ()
		{
			return vScale.X;
		}
		float FrameInterface.GetFrameBorderLeftRightWidth ()
		{
			return 0f;
		}
		float FrameInterface.GetFrameBorderTopBottomWidth ()
		{
			return 0f;
		}
		/// <summary>
		/// Returns the inherited vLocation, which SetLocation writes. Drawing uses the separate
		/// Location field instead.
		/// </summary>
		Vector2 FrameInterface.GetLocation ()
		{
			return vLocation;
		}
		/// <summary>
		/// UIColour values without a case here, such as BROWN, leave the current tint unchanged.
		/// </summary>
		void FrameInterface.SetColour (Spring.UI.Colour.UIColour colour)
		{
			switch (colour) 
			{
			case UIColour.RED:
				this.SetAllColours(1,0,0);
				break;
			case UIColour.BLUE:
				this.SetAllColours(0,0,1);
				break;
			case UIColour.GREEN:
				this.SetAllColours(0,1,0);
				break;
			case UIColour.WHITE:
				this.SetAllColours(Vector3.One);
				break;
			case UIColour.BLACK:
				this.SetAllColours (Vector3.Zero);
				break;
			}
		}
		void FrameInterface.SetColour (Vector3 colour)
		{
			this.SetAllColours (colour);
		}
		void FrameInterface.UpdateFrame (float deltaTime)
		{
			//no needs
		}
		void FrameInterface.SetLocation (Vector2 location)
		{
			this.vLocation = location;
		}
		void FrameInterface.DrawFrame (Vector2 offset, SpriteBatch spritebatch)
		{
			Draw (spritebatch, AssetContainer.SocialSprite, offset + Location, vScale);
		}
		void FrameInterface.SetPositionsOnRotate ()
		{
			SetPositionsOnRotate();
		}
		#endregion
	}
}
