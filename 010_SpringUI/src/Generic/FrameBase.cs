/*
 * Draws a resizable bordered panel from the social sprite sheet: four scaled corner sprites, four
 * stretched white-pixel bars between them, a coloured gradient inside the border and a white
 * overlay for press highlights. The constructor and SetPositionsOnRotate both derive every size
 * and position from the frame size and the corner scale. SetPositionsOnRotate redoes this after an
 * orientation change or Resize. UpdateFrameBase advances the colour and alpha animations and
 * clears IsMouseOver, so a caller must set IsMouseOver after updating and before drawing for the
 * hover tint to show. Every piece is placed relative to Location plus the draw offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Colour;
using Spring.UI.Interfaces;
namespace Spring.UI.Generic
{
	internal class FrameBase : FrameInterface
	{
		public Vector2 Location;
		public bool IsMouseOver;

		/// <summary>
		/// Corner sprites carry their own scale, while the bars are single white pixels stretched
		/// by SideScale or TopScale at draw time.
		/// </summary>
		GameObject 	TopLeft, 
					TopRight, 
					BottomLeft, 
					BottomRight, 
					BarLeft, 
					BarRight, 
					BarBottom, 
					BarTop, 
					Gradient,
					WhiteOverlay;
		/// <summary>
		/// SideScale and TopScale stretch the vertical and horizontal bars. FullSize is the current
		/// outer size in pixels. Width and Height keep the requested size, which
		/// SetPositionsOnRotate converts into FullSize.
		/// </summary>
		Vector2 SideScale, TopScale, FullSize, GradientScale, WhiteScale;
		bool IsButton, DrawFromTopLeft;
		float Scale, Width, Height;

		/// <summary>
		/// scale multiplies each corner sprite. It also sets the bar thickness and the inset of the
		/// gradient and the overlay.
		/// </summary>
		public FrameBase (Vector2 size, bool isButton = false, bool drawFromTopLeft = true, float scale = 4.0f)
		{
			DrawFromTopLeft = drawFromTopLeft;

			Width = size.X;
			Height = size.Y;

			Scale = scale;
			FullSize = size;
			TopLeft = new GameObject ();
			TopLeft.scale = scale;
			TopLeft.DrawRect = AssetContainer.TopLeftDrawRect;
			TopRight = new GameObject ();
			TopRight.scale = scale;
			TopRight.DrawRect = AssetContainer.TopRightDrawRect;
			// Origins at the matching corner let TopRight, BottomLeft and BottomRight be placed at
			// the frame's outer corners without subtracting their own size.
			TopRight.SetDrawOriginToPoint (DrawOriginPosition.TopRight);
			BottomLeft = new GameObject ();
			BottomLeft.scale = scale;
			BottomLeft.DrawRect = AssetContainer.BottomLeftDrawRect;
			BottomLeft.SetDrawOriginToPoint (DrawOriginPosition.BottomLeft);
			BottomRight = new GameObject ();
			BottomRight.scale = scale;
			BottomRight.DrawRect = AssetContainer.BottomRightDrawRect;
			BottomRight.SetDrawOriginToPoint (DrawOriginPosition.BottomRight);
			//bar
			BarLeft = new GameObject ();
			BarLeft.DrawRect = AssetContainer.WhitePixelRect;
			BarTop = new GameObject ();
			BarTop.DrawRect = AssetContainer.WhitePixelRect;
			BarBottom = new GameObject ();
			BarBottom.DrawRect = AssetContainer.WhitePixelRect;
			BarBottom.SetDrawOriginToPoint (DrawOriginPosition.BottomLeft);
			BarRight = new GameObject ();
			BarRight.DrawRect = AssetContainer.WhitePixelRect;
			BarRight.SetDrawOriginToPoint (DrawOriginPosition.TopRight);

			TopRight.vLocation = new Vector2 (FullSize.X, 0);
			BottomLeft.vLocation = new Vector2 (0, FullSize.Y);
			BottomRight.vLocation = FullSize;

			//gradient
			Gradient = new GameObject ();
			Gradient.vLocation = new Vector2 (scale, scale);
			Gradient.DrawRect = AssetContainer.BlueGradientDrawRect;
			// The gradient fills the inside of the border. For a 200 by 100 frame with scale 4,
			// its source rectangle is stretched over 192 by 92 pixels starting at (4, 4).
			GradientScale = new Vector2((size.X-(scale*2))/Gradient.DrawRect.Width, (size.Y-(scale*2))/Gradient.DrawRect.Height);

			// Resize Now to fit
			float x = scale * (TopLeft.DrawRect.Width - 1);
			float y = scale * Sengine.ScreenRationReductionMultiplier.Y * (TopLeft.DrawRect.Height-1);
			// Each side bar runs between two corners, so its length is the height minus two
			// vertical reaches. The top and bottom bars use the width minus two horizontal reaches
			// in the same way.
			SideScale = new Vector2 (scale, size.Y - (y*2));
			TopScale = new Vector2 (size.X - (x*2), scale);
			TopScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			// Reposition the Bars
			BarLeft.vLocation.Y = y;
			BarRight.vLocation = new Vector2 (size.X, BarLeft.vLocation.Y);
			BarTop.vLocation.X += x;
			BarBottom.vLocation = new Vector2 (BarTop.vLocation.X, size.Y);

			// When the frame is not drawn from the top left, Location is shifted back by half the
			// size so the frame is centred on the draw offset.
			if (!drawFromTopLeft)
			{
				Location = Location - (size * 0.5f);
			}

			// SetAsButton colours every border piece, so it has to run after all of them exist.
			SetAsButton (isButton);

			WhiteOverlay = new GameObject ();
			WhiteOverlay.DrawRect = AssetContainer.WhitePixelRect;
			WhiteOverlay.vLocation = new Vector2 (scale, scale);
			// The overlay covers the same interior as the gradient and starts fully transparent.
			WhiteScale = FullSize;
			WhiteScale-= new Vector2(scale*2, scale*2);
			IsMouseOver = false;
			WhiteOverlay.SetAlpha (0f);
		}


		/// <summary>
		/// Only swaps the gradient's source rectangle. Any other value leaves the current gradient
		/// as it is.
		/// </summary>
		public void SetColour(FrameColour colour)
		{

			switch (colour) 
			{
			case FrameColour.RED:
				Gradient.DrawRect = AssetContainer.RedGradientDrawRect;
				break;
			case FrameColour.GREEN:
				Gradient.DrawRect = AssetContainer.GreenGradientDrawRect;
				break;
			case FrameColour.BLUE:
				Gradient.DrawRect = AssetContainer.BlueGradientDrawRect;
				break;
			case FrameColour.BROWN:
				Gradient.DrawRect = AssetContainer.BrownGradientDrawRect;
				break;
			default:
				break;
			}
		}
		public void SetForTransparentUI()
		{
            Gradient.SetAlpha (0.4f);
		}

		/// <summary>
		/// Buttons get the shared button frame colour on every border piece. Non-buttons get white
		/// on all pieces, so the sprite's own colours show.
		/// </summary>
		public void SetAsButton(bool isButton)
		{
			IsButton = isButton;

			if (IsButton) 
			{
				TopLeft.SetAllColours (ColourData.ButtonFrameColour);
				TopRight.SetAllColours (ColourData.ButtonFrameColour);
				BottomLeft.SetAllColours (ColourData.ButtonFrameColour);
				BottomRight.SetAllColours (ColourData.ButtonFrameColour);
				BarLeft.SetAllColours (ColourData.ButtonFrameColour);
				BarTop.SetAllColours (ColourData.ButtonFrameColour);
				BarRight.SetAllColours (ColourData.ButtonFrameColour);
				BarBottom.SetAllColours (ColourData.ButtonFrameColour);
			}
			else
			{				
				TopLeft.SetAllColours (new Vector3(1,1,1));
				TopRight.SetAllColours (new Vector3(1,1,1));
				BottomLeft.SetAllColours (new Vector3(1,1,1));
				BottomRight.SetAllColours (new Vector3(1,1,1));
				BarLeft.SetAllColours (new Vector3(1,1,1));
				BarTop.SetAllColours (new Vector3(1,1,1));
				BarRight.SetAllColours (new Vector3(1,1,1));
				BarBottom.SetAllColours (new Vector3(1,1,1));
			}
		}

		public float GetHeight()
		{
			return FullSize.Y;
		}
			
		public float GetWidth()
		{
			return FullSize.X;
		}

		/// <summary>
		/// Returns the side bar thickness, which equals the scale because each bar is a single
		/// stretched pixel.
		/// </summary>
		public float GetFrameBorderLeftRightWidth()
		{
			return SideScale.X;
		}
		/// <summary>
		/// After construction this value includes the upward screen ratio multiplier. After
		/// SetPositionsOnRotate it is the plain Scale.
		/// </summary>
		public float GetFrameBorderTopBottomWidth()
		{
			return TopScale.Y;
		}

		/// <summary>
		/// Tests the touch against the frame rectangle at Location plus offset, with buffer added
		/// to both the width and the height. A touch with a negative X never counts as a hit.
		/// </summary>
		public bool CheckTouch (Vector2 touchLocation, Vector2 offset, float buffer = 0f)
		{
			if (touchLocation.X >= 0 && MathStuff.CheckPointCollision (false, (Location+ offset), 1.0f, FullSize.X + buffer, FullSize.Y + buffer, touchLocation))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Runs a 0.2 second colour animation on TopLeft toward its current target. Every border
		/// piece is drawn with TopLeft's colour, so the whole border animates together. With
		/// fromHold, the white overlay also runs a 0.2 second alpha animation.
		/// </summary>
		public void ActivateAnimation(bool fromHold)
		{
			float time = 0.2f;
			TopLeft.SetColours (false, time, 1, 1, 0, TopLeft.fTargetRed, TopLeft.fTargetGreen, TopLeft.fTargetBlue);
			if(fromHold)
				WhiteOverlay.SetAlpha (false, 0.2f, 0.5f, 0f);
		}

		public void SetWhiteOverLay(bool isOn)
		{
			if (isOn)
				WhiteOverlay.SetAlpha (0.5f);
			else
				WhiteOverlay.SetAlpha (0f);
		}

		//UPDATE & DRAW

		public void UpdateFrameBase(float deltaTime)
		{
			// Only the overlay and TopLeft need animating, because the other border pieces take
			// their draw colour from TopLeft.
			WhiteOverlay.UpdateColours (deltaTime);
			TopLeft.UpdateColours (deltaTime);
			IsMouseOver = false;
		}

		/// <summary>
		/// Draws the gradient first, then the overlay, then the border, so the border paints over
		/// the edges of the interior.
		/// </summary>
		public void DrawFrameBase (Vector2 offset, SpriteBatch spritebatch, bool isLocked = false)
		{
			offset += Location;
			Gradient.Draw (spritebatch, AssetContainer.SocialSprite, offset, GradientScale, Gradient.fAlpha);

			// One colour read from TopLeft tints all eight border pieces. Locked frames divide
			// each channel by 3 and hovered frames divide it by 2, so a 255 channel becomes 85 or
			// 127.
			Color colour = TopLeft.GetColour ();
			if (isLocked) 
			{
				colour.R /=3;
				colour.G /=3;
				colour.B /=3;
			} 
			else if (IsMouseOver) 
			{
				colour.R /=2;
				colour.G /=2;
				colour.B /=2;
			}
			WhiteOverlay.Draw(spritebatch, AssetContainer.SocialSprite, offset, WhiteScale, WhiteOverlay.fAlpha);																																																				
			TopLeft.Draw (spritebatch, AssetContainer.SocialSprite, TopLeft.vLocation + offset, TopLeft.scale, TopLeft.Rotation, true, TopLeft.DrawRect, TopLeft.fAlpha, colour);
			TopRight.Draw (spritebatch, AssetContainer.SocialSprite, TopRight.vLocation + offset, TopRight.scale, TopRight.Rotation, true, TopRight.DrawRect, TopRight.fAlpha, colour);
			BottomRight.Draw (spritebatch, AssetContainer.SocialSprite, BottomRight.vLocation + offset, BottomRight.scale, BottomRight.Rotation, true, BottomRight.DrawRect, BottomRight.fAlpha, colour);
			BottomLeft.Draw (spritebatch, AssetContainer.SocialSprite, BottomLeft.vLocation + offset, BottomLeft.scale, BottomLeft.Rotation, true, BottomLeft.DrawRect, BottomLeft.fAlpha, colour);

			BarLeft.Draw (spritebatch, AssetContainer.SocialSprite, BarLeft.vLocation + offset, SideScale, 0f, BarLeft.DrawRect, BarLeft.fAlpha, colour);
			BarRight.Draw (spritebatch, AssetContainer.SocialSprite, BarRight.vLocation + offset, SideScale, 0f, BarRight.DrawRect, BarRight.fAlpha, colour);
			BarBottom.Draw (spritebatch, AssetContainer.SocialSprite, BarBottom.vLocation+offset, TopScale, 0f, BarBottom.DrawRect, BarBottom.fAlpha, colour);
			BarTop.Draw (spritebatch, AssetContainer.SocialSprite, BarTop.vLocation+offset, TopScale, 0f, BarTop.DrawRect, BarTop.fAlpha, colour);
		}

		/// <summary>
		/// Stores the new requested size and rebuilds the layout through SetPositionsOnRotate,
		/// which applies the orientation adjustment to the new size.
		/// </summary>
		public void Resize(float newWidth , float newHeight)
		{
			this.Width = newWidth;
			this.Height = newHeight;
			SetPositionsOnRotate ();
		}

		public void SetPositionsOnRotate()
		{
            // The requested Width and Height go through the engine's orientation helper, so
            // FullSize can differ from the size passed in. The corner scale is adjusted the same
            // way.
            FullSize = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, Height), true, true, true);
			float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(Scale, false);

			TopLeft.scale = TopRight.scale = BottomLeft.scale = BottomRight.scale = scale;

			BarTop.scale = BarBottom.scale = FullSize.X;
			BarLeft.scale = BarRight.scale = FullSize.Y;

			float x = scale * (TopLeft.DrawRect.Width - 1);
			float y = scale * Sengine.ScreenRationReductionMultiplier.Y * (TopLeft.DrawRect.Height - 1);

			TopRight.vLocation = new Vector2 (FullSize.X, 0);
			BottomLeft.vLocation = new Vector2 (0, FullSize.Y);
			BottomRight.vLocation = FullSize;

			BarLeft.vLocation.Y = y;
			BarRight.vLocation = new Vector2 (FullSize.X, BarLeft.vLocation.Y);
			BarTop.vLocation.X = x;
			BarBottom.vLocation = new Vector2(BarTop.vLocation.X, FullSize.Y);

			// Bar thickness and the gradient inset use the unadjusted Scale, while the corner
			// reaches above use the adjusted scale.
			SideScale = new Vector2(Scale, FullSize.Y - (y*2));
			TopScale = new Vector2 (FullSize.X - (x*2), Scale);

			Gradient.vLocation = new Vector2 (Scale, Scale);
			GradientScale = new Vector2((FullSize.X-(Scale*2))/Gradient.DrawRect.Width, (FullSize.Y - (Scale*2))/Gradient.DrawRect.Height);

			// Resetting Location to zero drops any position set through SetLocation, and the frame
			// is then recentred if it does not draw from the top left.
			this.Location = Vector2.Zero;

			if (!DrawFromTopLeft)
			{
				Location = Location - (FullSize * 0.5f);
			}
		}

		#region interface only methods
		float FrameInterface.GetHeight ()
		{
			return GetHeight();
		}
		float FrameInterface.GetWidth ()
		{
			return GetWidth();
		}
		Vector2 FrameInterface.GetLocation ()
		{
			return Location;
		}
		float FrameInterface.GetFrameBorderLeftRightWidth ()
		{
			return GetFrameBorderLeftRightWidth();
		}
		float FrameInterface.GetFrameBorderTopBottomWidth ()
		{
			return GetFrameBorderTopBottomWidth();
		}
		/// <summary>
		/// Maps UI colours onto gradient colours. WHITE falls back to blue, and BLACK leaves the
		/// gradient unchanged.
		/// </summary>
		void FrameInterface.SetColour (Spring.UI.Colour.UIColour colour)
		{
			switch (colour) 
			{
			case Spring.UI.Colour.UIColour.RED:
				SetColour(FrameColour.RED);
				break;
			case Spring.UI.Colour.UIColour.GREEN:
				SetColour(FrameColour.GREEN);
				break;
			case Spring.UI.Colour.UIColour.BLUE:
				SetColour(FrameColour.BLUE);
				break;
			case Spring.UI.Colour.UIColour.BROWN:
				SetColour(FrameColour.BROWN);
				break;
			case Spring.UI.Colour.UIColour.WHITE:
				// No white colour
				SetColour(FrameColour.BLUE);
				break;
			case Spring.UI.Colour.UIColour.BLACK:
				// No black colour
				break;
			default:
				break;
			}
		}
		/// <summary>
		/// Ignores the colour. This frame only takes colour through the UIColour overload, which
		/// picks a gradient.
		/// </summary>
		void FrameInterface.SetColour (Vector3 colour)
		{
		}
		void FrameInterface.UpdateFrame (float deltaTime)
		{
			UpdateFrameBase(deltaTime);
		}
		void FrameInterface.SetLocation (Vector2 location)
		{
			this.Location = location;
		}
		void FrameInterface.DrawFrame (Vector2 offset, SpriteBatch spritebatch)
		{
			DrawFrameBase(offset, spritebatch);
		}
		void FrameInterface.SetPositionsOnRotate ()
		{
			SetPositionsOnRotate();
		}
		#endregion
	}
}
