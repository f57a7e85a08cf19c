/*
 * Multibox_Heading draws an arrow box with the icon of the selected heading on top, both shifted
 * up by half the box height. Its update reports whether the arrow box was tapped. MultiHeadingIcon
 * draws one heading sprite, and can draw the neighbouring sprite to its right instead.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.GeneralUI.MultiBox
{
	class Multibox_Heading
	{
		ArrowBoxAndArrow arrowbox;


		public List<MultiHeadingIcon> multiheadings;

		Vector2 VLocationOffset;

		/// <summary>
		/// Starts as white and is passed to the overlay when it opens, so the pop-up matches the
		/// heading colour.
		/// </summary>
		public Vector3 MainColour;

		public Multibox_Heading(List<MultiHeadingIcon> _multiheadings, bool DrawBorder, bool DrawDropShadow)
		{
			multiheadings = _multiheadings;

			MainColour = Vector3.One;
			arrowbox = new ArrowBoxAndArrow(DrawBorder, DrawDropShadow);
		}

		public void SetBGColour(Vector3 NewColour, Vector3 BorderColour)
		{
			MainColour = NewColour;
			arrowbox.SetBGColour(NewColour, BorderColour);
		}


		public bool UpdateMultibox_Heading(int SelectedHeading, Vector2 Location, Player player)
		{
			Location = Location + VLocationOffset;
			return arrowbox.UpdateArrowBoxAndArrow(Location, player);

		}

		public void DrawMultibox_Heading(int SelectedHeading, Vector2 Location)
		{
			Location = Location + VLocationOffset;
			arrowbox.DrawArrowBoxAndArrow(Location);

			// SelectedHeading must be a valid index into multiheadings.
			multiheadings[SelectedHeading].DrawMultiHeadingIcon(Location);



		}

		public void SetPositionsOnRotate()
		{
			arrowbox.SetPositionsOnRotate();

			 // Moves drawing up by half the box height, e.g. an 80 px tall box is drawn 40 px
			 // above Location.
			 VLocationOffset.Y = arrowbox.VScale.Y * -1 / 2;

			for (int i = 0; i < multiheadings.Count; i++)
			{
				multiheadings[i].SetPositionsOnRotate();
			}
		}
	}

	class MultiHeadingIcon : GameObject
	{
		Texture2D DrawTexture;
		StringID NameOfButton;

		Rectangle baserect;



		public StringID DescriptionForButton;
		public MultiHeadingIcon(Rectangle BaseRect, Texture2D _DrawTexture, StringID _NameOfButton, StringID _DescriptionForButton)
		{
			DescriptionForButton = _DescriptionForButton;
			baserect = BaseRect;

		 	DrawTexture = _DrawTexture;

			NameOfButton = _NameOfButton;

			DrawRect = BaseRect;
			SetDrawOriginToCentre();
		}

		public void DrawMultiHeadingIcon(Vector2 Location, bool DrawColourRectangle = true)
		{
			if (!DrawColourRectangle)
			{
				// Switches to the sprite right of the base one, e.g. a 32 px wide rect moves 33 px
				// right, allowing one pixel of spacing; the rect is restored after drawing.
				DrawRect.X += baserect.Width+1;
			}
			Draw(AssetContainer.pointspritebatch, DrawTexture, Location);

			if (!DrawColourRectangle)
			{
				DrawRect = baserect;
			}

		}


		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(1f);
		}
	}
}
