/*
 * Models a character built from a base animated sprite plus an optional list of layered pieces,
 * each with its own draw rectangle, origin and animation state, and lets it walk, speak, be drawn
 * and be tapped. Pieces are built from base data arrays in SetUpCharacterPieces, which also fills
 * a parallel list of per-piece animate flags that walking and SetAllPiecesToAnimate restore from.
 * UpdateCharacter moves the character along X toward TargetLocation, advances base and piece
 * animations, then updates the speech box. The draw methods copy the character's colour and alpha
 * onto each visible piece before drawing it, and draw the speech box after the sprites unless a
 * skip flag is set. Speech goes through a lazily created text box manager that fills the personal
 * text box and its direction by reference, and the bubble-anchored mouth position and the tap test
 * share a cached CharacterSize that is recomputed on rotation or while still zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using SEngine.Rendering;
using PixelCharacter.Speech;

namespace PixelCharacter
{
	public class Character : AnimatedGameObject
	{
		#region variables

		/// <summary>
		/// Layered sprites drawn over the base sprite in list order; null until
		/// SetUpCharacterPieces runs, and the methods that loop it without a null check (grey
		/// silhouette, single piece offset, PiecesAsBaseDataArray) expect it to be set.
		/// </summary>
		public List<CharacterPiece> CharacterPieces;
		/// <summary>
		/// Per-piece animate flags copied from the base data, index-aligned with CharacterPieces;
		/// used to re-enable only the pieces meant to animate when walking starts or animation is
		/// switched back on.
		/// </summary>
		List<bool> animStates;

		/// <summary>
		/// Point the character walks toward along X; UpdateCharacter snaps vLocation to it once
		/// passed, so setting it alone starts a walk, while SetLocation sets both and does not.
		/// </summary>
		public Vector2 TargetLocation;
		/// <summary>
		/// Distance moved per unit of the DeltaTime passed to UpdateCharacter; e.g. 25 with a step
		/// of 0.5 moves 12.5.
		/// </summary>
		public float WalkSpeed;
		/// <summary>
		/// Selects the world-offset draw and position path; in the draw and mouth methods it is
		/// checked before WillWorldOffsetDistanceDraw, and with neither set plain screen-space
		/// drawing is used.
		/// </summary>
		public bool WillWorldOffsetDraw;
		/// <summary>
		/// CheckForCharacterTap tests this flag before WillWorldOffsetDraw, while the draw and
		/// mouth-position methods test it after, so setting both gives different paths in tapping
		/// and drawing.
		/// </summary>
		public bool WillWorldOffsetDistanceDraw;
		/// <summary>
		/// +1 when facing right, -1 when facing left; multiplied into the X draw scale to mirror
		/// the sprites and into the mouth offsets to pick a side.
		/// </summary>
		public float FacingRightMultiplier;

		/// <summary>
		/// Frame count and timing kept so the copy constructor can rebuild the same animation; the
		/// rate handed to SetUpAnimation is frameRate * frameRateMultiplier.
		/// </summary>
		public int numOfFrames;
		public float frameRateMultiplier;
		public float frameRate;

		/// <summary>
		/// When true the draw methods skip the personal text box; UpdateText does not read it.
		/// </summary>
		public bool DoNotUpdateTextBox;
		/// <summary>
		/// Cached piece count used by the update, draw, alpha and depth loops; stays 0 until
		/// SetUpCharacterPieces, so those loops do nothing on a character without pieces.
		/// </summary>
		int characterPieceCount;

		float xNudgeFactorForTextbox = 0.6f;
		float yNudgeFactorForTextbox = 0.7f * Sengine.ScreenRatioUpwardsMultiplier.Y;
		/// <summary>
		/// Texture used by the DrawCharacterWithInternalTexturePointer overloads; set through
		/// SetTextureToUse.
		/// </summary>
		public Texture2D texturePointer;

		// say stuff
		public TextBoxWithAnchor personalTextBox;
		/// <summary>
		/// Written by the text box manager through a ref argument in SayThis;
		/// GetMouthPositionToFollowCurrentBoxDirection reads it to decide which side of the
		/// character the mouth point falls on.
		/// </summary>
		SpeechDirection currentBoxDirection;
		/// <summary>
		/// Set true by each SayThis call and false by StopTalkingAndCloseTextBox when a box exists.
		/// </summary>
		public bool IsSpeaking;
		/// <summary>
		/// When true StopWalking keeps the character animating instead of resetting everything to
		/// frame zero.
		/// </summary>
		public bool forceAnimation;
		/// <summary>
		/// When true the draw methods leave the text box out, so a caller can draw it on its own
		/// through DrawPersonalTextBox.
		/// </summary>
		public bool skipDrawPersonalTextBoxInNormalDraw;

		public int SpecialUseInt;

		/// <summary>
		/// Set only by SetPositionOnRotate; false until then, so in portrait SetCharacterSize skips
		/// the rotation mapping.
		/// </summary>
		bool ScaleUpForPortrait;
		/// <summary>
		/// Cached size in base-scaled units; Vector2.Zero means not yet computed, and the mouth and
		/// tap methods compute it on first use.
		/// </summary>
		Vector2 CharacterSize;
		/// <summary>
		/// Pixel bias pulled off the mouth position, recomputed in SetCharacterSize as (3, 4) times
		/// the base scale.
		/// </summary>
		Vector2 NudgeFactor;
		/// <summary>
		/// Unrotated scale that size calculations multiply by, kept apart from the
		/// rotation-adjusted scale field.
		/// </summary>
		float BaseScale_ForCharacter_Unnassigned;

		/// <summary>
		/// Created on the first SayThis call; while null, UpdateText and rotation handling leave
		/// the text box alone.
		/// </summary>
		Character_TextBoxManager textboxmanager;
		#endregion
		/// <summary>
		/// 
		/// </summary>
		/// <param name="baseRectangle"> first sprite load only</param>
		/// <param name="rnd"></param>
		/// <param name="_scale"></param>
		/// <param name="_WalkSpeed"></param>
		/// <param name="FrameRateMultiPlier"></param>
		/// <param name="_WorldOffsetDraw"></param>
		/// <param name="Frames"></param>
		/// <param name="FrameRate"></param>
		/// <param name="characterbasearray"></param>
		#region functions INIT - SETUP & COPY
		public Character(Rectangle baseRectangle, Random rnd, float _scale, float _WalkSpeed = 25, 
			float FrameRateMultiPlier = 1.0f, bool _WorldOffsetDraw = false, int Frames = 4, float FrameRate = 0.08f, 
			CharacterPiecesBaseData[] characterbasearray = null)
		{
			// The base scale is stored separately from scale because SetCharacterSize and
			// SetPositionOnRotate work from the unrotated value.
			this.BaseScale_ForCharacter_Unnassigned = _scale;
			// Zero marks the cached size as not yet computed.
			this.CharacterSize = Vector2.Zero;

			FacingRightMultiplier = 1.0f;

			numOfFrames = Frames;
			frameRateMultiplier = FrameRateMultiPlier;
			frameRate = FrameRate;

			// Both rate arguments get the same product, e.g. 0.08 * 1.0 = 0.08.
			base.SetUpAnimation(baseRectangle, Frames, false, FrameRate * FrameRateMultiPlier, FrameRate * FrameRateMultiPlier, rnd);

			scale = _scale;

			WalkSpeed = _WalkSpeed;
			WillWorldOffsetDraw = _WorldOffsetDraw;

			SetDrawOriginToCentre();
			// Origin at the horizontal centre and bottom edge, so vLocation marks the feet; the
			// mouth, height and tap code all measure upward from there.
			DrawOrigin.Y = DrawRect.Height;

			// Starts idle; UpdateCharacter turns animation on only when the location differs from
			// the target.
			IsAnimating = false;

			if (characterbasearray != null)
			{
				// Pieces share the character's scale and frame timing; without an array the
				// character is drawn from the base sprite alone.
				SetUpCharacterPieces(characterbasearray, _scale, Frames, FrameRate, FrameRateMultiPlier, rnd);
			}
		}

		/// <summary>
		/// loads a list of true and false for each character piece. If true the given piece will animate taking into account the SetAllPiecesToAnimate/MasterisAnimatingValue
		/// </summary>
		/// <param name="characterbasearray"></param>
		void InitAnimStates(CharacterPiecesBaseData[] characterbasearray)
		{
			// Rebuilt from scratch on each call, one entry per base data element in the same order
			// as the pieces, so indices match CharacterPieces.
			animStates = new List<bool>();
			for (int i = 0; i < characterbasearray.Length; i++)
			{
				animStates.Add(characterbasearray[i].isAnimated);
			}
		}

		/// <summary>
		/// applies animation to indivudal character parts taking into account the MasterisAnimatingValue
		/// </summary>
		/// <param name="_Want"></param>
		public void SetAllPiecesToAnimate(bool _Want)
		{
			// The base sprite flag is set even when there are no pieces.
			IsAnimating = _Want;

			if (CharacterPieces != null)
			{
				//switching off
				if (_Want == false)
				{
					for (int i = 0; i < CharacterPieces.Count; i++)
					{
						CharacterPieces[i].IsAnimating = false;
					}
				}
				else // on
				{
					for (int i = 0; i < CharacterPieces.Count; i++)
					{
						// Switching on restores each piece's own flag, so pieces marked as not
						// animated stay still; animStates must be as long as CharacterPieces, and
						// SetUpCharacterPieces fills both from the same array.
						CharacterPieces[i].IsAnimating = animStates[i];
					}
				}
			}
		}

		/// <summary>
		/// sets the shared sprite sheet used when drawing with the internal texture pointer
		/// </summary>
		/// <param name="textureToUse"></param>
		public virtual void SetTextureToUse(Texture2D textureToUse)
		{
			// Only stored; nothing is drawn with it until an internal-pointer draw overload runs.
			texturePointer = textureToUse;
		}

		/// <summary>
		/// textBox assignment, instantiates character attached textbox when needed
		/// </summary>
		/// <param name="spriteFont"></param>
		/// <param name="speechDirection"></param>
		/// <param name="textScale"></param>
		/// <param name="textToSay"></param>
		/// <param name="stringLength"></param>
		/// <param name="LineHeightModifier"></param>
		public void SayThis(SpriteFont spriteFont, SpeechDirection speechDirection, float textScale, string textToSay, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1.0f)
		{
			// The public overloads differ only in font type and whether an extra offset is given;
			// all reach the private overload with one font set and the other null, and no offset
			// means Vector2.Zero.
			SayThis(spriteFont, speechDirection, textScale, textToSay, Vector2.Zero, stringLength, LineHeightModifier);
		}

		public void SayThis(SpriteFont spriteFont, SpeechDirection speechDirection, float textScale, string textToSay, Vector2 ExtraOffset, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1.0f)
		{
			SayThis(spriteFont, speechDirection, textScale, textToSay, ExtraOffset, stringLength, LineHeightModifier, null);
		}

		public void SayThis(SpringFont springFont, SpeechDirection speechDirection, float textScale, string textToSay, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1.0f)
		{
			SayThis(springFont, speechDirection, textScale, textToSay, Vector2.Zero, stringLength, LineHeightModifier);
		}

		public void SayThis(SpringFont springFont, SpeechDirection speechDirection, float textScale, string textToSay, Vector2 ExtraOffset, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1.0f)
		{
			SayThis(null, speechDirection, textScale, textToSay, ExtraOffset, stringLength, LineHeightModifier, springFont);
		}

		void SayThis(SpriteFont spriteFont, SpeechDirection speechDirection, float textScale, string textToSay, Vector2 ExtraOffset, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1.0f, SpringFont springFont = null)
		{
			// Created lazily so characters that never speak carry no manager.
			if (textboxmanager == null)
			{
				textboxmanager = new Character_TextBoxManager();
			}

			// Set before the font checks, so it becomes true even when both fonts are null and
			// nothing is sent to the manager.
			IsSpeaking = true;

			// A sprite font wins when both are given; the manager fills personalTextBox and
			// currentBoxDirection through the ref arguments.
			if (spriteFont != null)
			{
				textboxmanager.SayThis(spriteFont, speechDirection, textScale, textToSay, ExtraOffset, ref personalTextBox, ref currentBoxDirection, this, stringLength, LineHeightModifier);
			}
			else if (springFont != null)
			{
				textboxmanager.SayThis(null, speechDirection, textScale, textToSay, ExtraOffset, ref personalTextBox, ref currentBoxDirection, this, stringLength, LineHeightModifier, springFont);
			}
		}

		/// <summary>
		/// Tells the character to stop talking / close out his textbox. 
		/// </summary>
		/// <param name="instantClose"></param>
		public void StopTalkingAndCloseTextBox(bool instantClose = false)
		{
			// With no box yet this does nothing and leaves IsSpeaking as it was.
			if (personalTextBox != null)
			{
				IsSpeaking = false;
				if (!instantClose)
				{
					personalTextBox.textbox.DeactivateBox();
				}
				else
				{
					// Both paths deactivate the box; the instant path then runs one update with a
					// step of 100 so the closing is advanced within this call rather than over
					// later frames.
					personalTextBox.textbox.DeactivateBox();
					personalTextBox.textbox.UpdateTextBox(100.0f);
				}
			}
		}

		/// <summary>
		/// location of character mouth or given location in relation to the CurrentBoxDirection
		/// </summary>
		/// <returns></returns>
		public Vector2 GetMouthPositionToFollowCurrentBoxDirection()
		{
			// Start at the feet in the space matching the draw mode: world offset first, then
			// world offset distance, else raw vLocation.
			Vector2 Pos = vLocation;

			if (WillWorldOffsetDraw)
			{
				Pos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
			}
			else if (WillWorldOffsetDistanceDraw)
			{
				Pos = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, true);
			}

			// Lazily compute the cached size; after a rotation SetPositionOnRotate has already
			// refreshed it.
			if (CharacterSize == Vector2.Zero)
			{
				SetCharacterSize();
			}

			Vector2 CharSize = this.CharacterSize;

			//getting shoulders
			CharSize.X *= FacingRightMultiplier;
			// Half the width, signed by facing, puts the X offset at the front edge; e.g. width 40
			// facing left gives -20.
			CharSize.X *= 0.5f;

			// In a multiple text box scene, when facing and bubble side agree (facing left with a
			// left-pointing bubble, or facing right with a right-pointing one) the offset is moved
			// to the back side; this branch reads personalTextBox, so it needs a box created by
			// SayThis.
			if (this.currentBoxDirection == SpeechDirection.BubbleBy_HeadForMultipleTextBoxScene)
			{
				if (FacingRightMultiplier < 0.0f && personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft)
				{
					if (CharSize.X < 0.0f)
					{
						CharSize.X *= -1.0f;
					}
				}
				else if (FacingRightMultiplier > 0.0f && !personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft)
				{
					if (CharSize.X > 0.0f)
					{
						CharSize.X *= -1.0f;
					}
				}
			}

			//remove some raw megic number pixel bias 
			CharSize.Y -= NudgeFactor.Y;

			// The nudge pulls X toward the centre whichever side the offset is on.
			if (CharSize.X > 0.0f)
			{
				CharSize.X -= NudgeFactor.X;
			}
			else
			{
				CharSize.X += NudgeFactor.X;
			}

			// Example: size (40, 100), nudge (6, 8), facing right with no flip gives offset (14,
			// 92) and a result of (x + 14, y - 92); screen Y grows downward, so subtracting raises
			// the point above the feet.
			Pos.X += CharSize.X;
			Pos.Y -= CharSize.Y; //switch y

			return Pos;
		}

		/// <summary>
		/// copies second character variables to first can init a new array version
		/// </summary>
		/// <param name="copyThisCharacter"></param>
		/// <param name="rnd"></param>
		/// <param name="characterbasearray"></param>
		public Character(Character copyThisCharacter, Random rnd, CharacterPiecesBaseData[] characterbasearray = null)
		{
			// Facing is reset to right rather than copied, and the copy starts standing at the
			// source's location because vLocation and TargetLocation both take it.
			this.FacingRightMultiplier = 1.0f;
			this.BaseScale_ForCharacter_Unnassigned = copyThisCharacter.BaseScale_ForCharacter_Unnassigned;
			this.numOfFrames = copyThisCharacter.numOfFrames;
			this.frameRateMultiplier = copyThisCharacter.frameRateMultiplier;
			this.frameRate = copyThisCharacter.frameRate;

			this.vLocation = this.TargetLocation = copyThisCharacter.vLocation;

			// Steps the source's current rectangle back by Frame * (Width + 1) pixels and starts
			// the copy's animation from that rectangle; e.g. X 100, width 16, frame 2 gives 100 -
			// 34 = 66.
			Rectangle acitveRect = new Rectangle(copyThisCharacter.DrawRect.X - (copyThisCharacter.Frame * (copyThisCharacter.DrawRect.Width + 1)), copyThisCharacter.DrawRect.Y,
				copyThisCharacter.DrawRect.Width, copyThisCharacter.DrawRect.Height);

			base.SetUpAnimation(acitveRect, numOfFrames, false, frameRate * frameRateMultiplier, frameRate * frameRateMultiplier, rnd);

			this.scale = copyThisCharacter.scale;
			this.WalkSpeed = copyThisCharacter.WalkSpeed;
			this.WillWorldOffsetDraw = copyThisCharacter.WillWorldOffsetDraw;

			SetDrawOriginToCentre();
			DrawOrigin.Y = DrawRect.Height;

			// A supplied array replaces the source's pieces; otherwise each source piece's stored
			// base data is reused, so the copy's pieces are built fresh from that data, not from
			// the source pieces' current rectangles or colours.
			if (characterbasearray != null)
			{
				SetUpCharacterPieces(characterbasearray, scale, numOfFrames, frameRate, frameRateMultiplier, rnd);
			}
			else if (copyThisCharacter.CharacterPieces != null)
			{
				List<CharacterPiecesBaseData> arry = new List<CharacterPiecesBaseData>();

				foreach (CharacterPiece piece in copyThisCharacter.CharacterPieces)
				{
					arry.Add(piece.cosPiece);
				}

				SetUpCharacterPieces(arry.ToArray(), scale, numOfFrames, frameRate, frameRateMultiplier, rnd);
			}
		}

		/// <summary>
		/// custom 
		/// </summary>
		/// <param name="characterbasearray"></param>
		/// <param name="_scale"></param>
		/// <param name="Frames"></param>
		/// <param name="FrameRate"></param>
		/// <param name="FrameRateMultiPlier"></param>
		/// <param name="rnd"></param>
		public void SetUpCharacterPieces(CharacterPiecesBaseData[] characterbasearray, float _scale, int Frames, float FrameRate, float FrameRateMultiPlier, Random rnd)
		{
			// Replaces any existing list outright, dropping the old pieces and their animation
			// state.
			CharacterPieces = new List<CharacterPiece>();

			for (int i = 0; i < characterbasearray.Length; i++)
			{
				CharacterPiece piece = new CharacterPiece(characterbasearray[i]);

				// key off of being given a zero height/width for array was designed in
				if (characterbasearray[i].AlternateCostumes != null
					&& characterbasearray[i].AlternateCostumes.Length > 0)
				{
					// When alternate costumes exist the first one is drawn in place of
					// Drawrectangle; a null or empty array falls back to Drawrectangle.
					piece.DrawRect = characterbasearray[i].AlternateCostumes[0];
				}
				else
				{
					piece.DrawRect = characterbasearray[i].Drawrectangle;
				}

				piece.scale = _scale;
				// Each piece keeps its own origin from the data, which positions it relative to
				// the shared vLocation all pieces are drawn at.
				piece.DrawOrigin = characterbasearray[i].DrawOrigin;

				// Frame count comes from each piece's node data, while the rate is the character's
				// own, so all pieces use the character's timing.
				piece.SetUpAnimation(piece.DrawRect, characterbasearray[i].nodeData.animFrames, false, FrameRate * FrameRateMultiPlier, FrameRate * FrameRateMultiPlier, rnd);

				piece.IsAnimating = characterbasearray[i].isAnimated;

				CharacterPieces.Add(piece);
			}

			// Cached for the update and draw loops, which iterate this count rather than
			// CharacterPieces.Count.
			characterPieceCount = CharacterPieces.Count();

			// Runs after the list is built so the flags line up index for index.
			InitAnimStates(characterbasearray);
		}
		#endregion
		#region functions support
		/// <summary>
		/// Height to the head: the first piece whose type is humanhead, ignoring case, gives its
		/// origin Y times scale, e.g. origin 30 at scale 3 gives 90; with pieces but no head it
		/// returns 0, and with no pieces it returns the base rectangle height unscaled.
		/// </summary>
		public float GetHeightOfCharacter()
		{
			float maxHeight = 0.0f;

			if (CharacterPieces != null)
			{
				for (int i = 0; i < CharacterPieces.Count; i++)
				{
					if (String.Equals(CharacterPieces[i].cosPiece.pieceType, "humanhead", StringComparison.OrdinalIgnoreCase))
					{
						maxHeight = CharacterPieces[i].DrawOrigin.Y * scale;
						break;
					}
				}
			}
			else
			{
				maxHeight = DrawRect.Height;
			}

			return maxHeight;
		}

		/// <summary>
		/// simple meathod to get height, can ask for pixel height
		/// </summary>
		/// <param name="GetInPixelsNotSize"></param>
		/// <returns></returns>
		public float GetFullHeightOfCharacter(bool GetInPixelsNotSize = false)
		{
			float maxHeight = 0.0f;

			// Takes the tallest of the base rectangle height and every piece's origin Y.
			if (DrawRect.Height > 0)
			{
				maxHeight = DrawRect.Height;
			}

			if (CharacterPieces != null)
			{
				for (int i = 0; i < CharacterPieces.Count; i++)
				{
					float currentHeight = CharacterPieces[i].DrawOrigin.Y;

					if (currentHeight > maxHeight)
					{
						maxHeight = currentHeight;
					}
				}
			}

			// Scaled unless pixels are asked for; e.g. base height 20, piece origins 32 and 18,
			// scale 3 gives 96, or 32 in pixels.
			if (GetInPixelsNotSize == false)
			{
				maxHeight *= scale;
			}

			return maxHeight;
		}


		/// <summary>
		/// rough mouth position taken from the shoulder piece
		/// </summary>
		/// <returns></returns>
		public Vector2 GetMouthPositionOfCharacter()
		{
			Vector2 Pos = Vector2.Zero;
			Vector2 moveShoulders;

			if (CharacterPieces != null)
			{
				// Uses the second-to-last piece, or the only piece when there is one; a non-null
				// but empty list would index out of range.
				int deductNpieces = 2;

				if (CharacterPieces.Count == 1)
				{
					deductNpieces = 1;
				}

				// X is the piece width scaled against the facing and by the reduction multiplier,
				// Y its scaled origin height; subtracting later moves the point forward and up.
				// E.g. width 10, scale 3, facing right, multiplier 1, origin Y 20 gives (-30, 60),
				// so the result is (x + 30, y - 60).
				moveShoulders = new Vector2(CharacterPieces[CharacterPieces.Count - deductNpieces].DrawRect.Width * scale * -FacingRightMultiplier * Sengine.ScreenRationReductionMultiplier.Y, CharacterPieces[CharacterPieces.Count - deductNpieces].DrawOrigin.Y * scale);

				if (WillWorldOffsetDraw)
				{
					Pos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
				}
				else
				{
					Pos = vLocation;
				}
			}
			else
			{
				// Without pieces the whole base rectangle is used, with no reduction multiplier.
				moveShoulders = new Vector2(DrawRect.Width * scale * -FacingRightMultiplier, DrawRect.Height * scale);

				if (WillWorldOffsetDraw)
				{
					Pos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
				}
				else
				{
					Pos = vLocation;
				}
			}

			return Pos - moveShoulders;
		}

		/// <summary>
		/// choose between width of the widest individual peice or the width of an image the shape of all peices added only specify this choice when using full width - this accounts for draw origin
		/// </summary>
		/// <param name="GetFullWidth_NotWidestRectangle"></param>
		/// <returns></returns>
		public float GetMaxWidth(bool GetFullWidth_NotWidestRectangle = false, bool RetunSizeInPixels = false)
		{
			float maxWidth = 0.0f;
			float DrawOriginXWidth = 0.0f;
			float RestOfWidthPastDrawOriginX = 0.0f;

			// Pixel mode uses scale 1 so results are in sheet pixels.
			float scaleToUse = scale;

			if (RetunSizeInPixels == true)
			{
				scaleToUse = 1.0f;
			}

			if (CharacterPieces != null)
			{
				for (int i = 0; i < CharacterPieces.Count; i++)
				{
					// Full width tracks the largest extent left of any origin and the largest
					// extent right of it separately, then adds them, because pieces share a
					// drawing point but not an origin.
					if (GetFullWidth_NotWidestRectangle == true)
					{
						DrawOriginXWidth = Math.Max(DrawOriginXWidth, CharacterPieces[i].DrawOrigin.X * scaleToUse);
						RestOfWidthPastDrawOriginX = Math.Max(RestOfWidthPastDrawOriginX, (CharacterPieces[i].DrawRect.Width - CharacterPieces[i].DrawOrigin.X) * scaleToUse);
					}
					else
					{
						// Widest mode looks only at pieces; the base rectangle below feeds only
						// the full width sums, so with no pieces this mode returns 0.
						maxWidth = Math.Max(maxWidth, CharacterPieces[i].DrawRect.Width * scaleToUse);
					}
				}
			}

			if (DrawRect.Width > 0)
			{
				DrawOriginXWidth = Math.Max(DrawOriginXWidth, DrawOrigin.X * scaleToUse);
				RestOfWidthPastDrawOriginX = Math.Max(RestOfWidthPastDrawOriginX, (DrawRect.Width - DrawOrigin.X) * scaleToUse);
			}

			if (GetFullWidth_NotWidestRectangle == true)
			{
				// E.g. piece A width 20 origin 10 and piece B width 30 origin 5: left 10 plus
				// right 25 gives 35, where widest mode gives 30.
				maxWidth = Math.Max(maxWidth, DrawOriginXWidth + RestOfWidthPastDrawOriginX);
			}

			return maxWidth;
		}

		public float GetWidthOfPiece(string pieceType)
		{
			float width = 0.0f;

			if (CharacterPieces != null)
			{
				// Matching here is exact and case-sensitive, unlike the humanhead lookup in
				// GetHeightOfCharacter.
				IEnumerable<CharacterPiece> ALlPieces = CharacterPieces.Where(CharacterPiece => CharacterPiece.cosPiece.pieceType == pieceType);

				if (ALlPieces != null)
				{
					// More than one piece of the type throws; none leaves width at 0.
					if (ALlPieces.Count() > 1)
					{
						throw new Exception("this shouldnt happen - why are there 2 of the same piece on one guy? inform robin!");
					}

					foreach (CharacterPiece piece in ALlPieces)
					{
						width = piece.DrawRect.Width * scale;
					}
				}
				else
				{
					Logger.Print("NO PIECE FOUND WHILE TRYING TO GET WIDTH");
				}
			}

			return width;
		}

		/// <summary>
		/// make the character grey and allow tint using given colour
		/// </summary>
		/// <param name="clr"></param>
		/// <param name="useColourTint"></param>
		public void SetToGreySilhouetteWithColor(Color clr, bool useColourTint)
		{
			// Needs pieces set up; head, torso and feet types keep their rectangles, every other
			// type is passed on to be shifted and optionally tinted.
			for (int i = 0; i < CharacterPieces.Count; i++)
			{
				if (CharacterPieces[i].cosPiece.pieceType != "humanhead"
					&& CharacterPieces[i].cosPiece.pieceType != "humantorso"
					&& CharacterPieces[i].cosPiece.pieceType != "humanfeet")
				{
					OffsetSinglePieceToGreyScaleWithColourTint(CharacterPieces[i].cosPiece.pieceType, clr, useColourTint);
				}
			}
		}

		/// <summary>
		/// make given peice grey and allow tint using given colour
		/// </summary>
		/// <param name="pieceType"></param>
		/// <param name="tintForPiece"></param>
		/// <param name="useColorTint"></param>
		public void OffsetSinglePieceToGreyScaleWithColourTint(string pieceType, Color tintForPiece, bool useColorTint)
		{
			IEnumerable<CharacterPiece> ALlPieces = CharacterPieces.Where(CharacterPiece => CharacterPiece.cosPiece.pieceType == pieceType);

			if (ALlPieces != null)
			{
				foreach (CharacterPiece piece in ALlPieces)
				{
					// Moves the rectangle down by one rectangle height on the sheet, so each call
					// shifts further; two calls on the same piece move it by two heights.
					piece.DrawRect.Y += piece.DrawRect.Height;
					if (useColorTint)
					{
						// Channels are passed as their 0 to 255 byte values converted to float.
						piece.SetAllColours((float)tintForPiece.R, (float)tintForPiece.G, (float)tintForPiece.B);
					}
					// Animation is rebuilt on the moved rectangle with 5 frames and rates of 1.0,
					// replacing the frame count and timing set in SetUpCharacterPieces.
					piece.SetUpAnimation(piece.DrawRect, 5, false, 1.0f, 1.0f, new Random());
				}
			}
		}

		/// <summary>
		/// returns the current draw rectangle of each character piece
		/// </summary>
		/// <returns></returns>
		public List<Rectangle> CurrentDrawRectsAccountingForAnimation()
		{
			// Returns copies of each piece's rectangle, not including the base sprite; empty when
			// there are no pieces.
			List<Rectangle> rectangle = new List<Rectangle>();

			if (CharacterPieces != null && CharacterPieces.Count > 0)
			{
				for (int i = 0; i < CharacterPieces.Count; i++)
				{
					rectangle.Add(new Rectangle(CharacterPieces[i].DrawRect.X, CharacterPieces[i].DrawRect.Y,
						CharacterPieces[i].DrawRect.Width, CharacterPieces[i].DrawRect.Height));
				}
			}

			return rectangle;
		}

		#endregion
		#region functions control
		public void SetLocation(Vector2 position)
		{
			// Setting both means the next UpdateCharacter sees no distance and stops rather than
			// walking.
			vLocation = position;
			TargetLocation = position;
		}

		public void SetSpeechBubbleColour(Color colour)
		{
			// Needs a text box from SayThis; byte channels are divided by 255 to give 0 to 1
			// values, e.g. 128 gives about 0.502.
			personalTextBox.textbox.paragraph.textframe.SetAllColours((float)colour.R / 255.0f, (float)colour.G / 255.0f, (float)colour.B / 255.0f);
			personalTextBox.textbox.paragraph.textframe.SetGradientColour(colour);
		}

		public void SetSpeechBubbleColour(float r, float g, float b)
		{
			// Channels go through unchanged, so they must already be in the range SetAllColours
			// expects.
			personalTextBox.textbox.paragraph.textframe.SetAllColours(r, g, b);
			personalTextBox.textbox.paragraph.textframe.SetGradientColour(r, g, b);
		}

		public bool WasSpeechBubbleTapped(TouchInput touchInput, float minimumWidthToCheckTap = 100.0f, float minimumHeightToCheckTap = 60.0f)
		{
			// Needs a text box from SayThis; the minimum sizes pass through to the box's own tap
			// check.
			return personalTextBox.CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap);
		}

		public virtual void UpdateCharacter(float DeltaTime)
		{
			// Any difference, even in Y only, enters the walk branch; movement is along X only, so
			// with a positive speed and step a Y-only difference takes the else path, steps X left
			// past the target and snaps straight to it.
			if (vLocation != TargetLocation)
			{
				if (!IsAnimating)
				{
					// Walking restores each piece's own animate flag, so still pieces stay still.
					IsAnimating = true;

					for (int i = 0; i < characterPieceCount; i++)
					{
						CharacterPieces[i].IsAnimating = animStates[i];
					}
				}

				//move along x towards target at given speed, if close enough stop, this applies to both left and right
				if (vLocation.X < TargetLocation.X)
				{
					FacingRightMultiplier = 1.0f;

					// E.g. X 100, target 110, speed 25, step 0.5: X becomes 112.5, passes the
					// target, and StopWalking snaps it to 110.
					vLocation.X += (WalkSpeed * DeltaTime);

					if (vLocation.X > TargetLocation.X)
					{
						StopWalking();
					}
				}
				else
				{
					FacingRightMultiplier = -1.0f;

					vLocation.X -= (WalkSpeed * DeltaTime);

					if (vLocation.X < TargetLocation.X)
					{
						StopWalking();
					}
				}
			}
			else
			{
				// At the target StopWalking runs every update, resetting frames unless
				// forceAnimation is set.
				StopWalking();
			}

			// The base animation advances even while standing; pieces advance only while flagged,
			// but every piece's colours update each frame.
			base.UpdateAnimation(DeltaTime);

			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					if (CharacterPieces[i].IsAnimating == true)
					{
						CharacterPieces[i].UpdateAnimation(DeltaTime);
					}

					CharacterPieces[i].UpdateColours(DeltaTime);
				}
			}

			UpdateText(DeltaTime);
		}

		public void UpdateText(float DeltaTime)
		{
			// Skips until SayThis has produced both the manager and a box.
			if (personalTextBox != null && textboxmanager != null)
			{
				textboxmanager.UpdateCharacter_TextBoxManager(personalTextBox, DeltaTime, this);
			}
		}

		void StopWalking()
		{
			// Snapping to the target first keeps any overshoot from a large step out of the final
			// position.
			vLocation = TargetLocation;

			//when awaiting option selection, stop animation
			if (!forceAnimation)
			{
				IsAnimating = false;

				//this only really needs to occurr if a player is not given the chance to automatilly get the charcter to stop animating
				Frame = 0;

				// Base and every piece are reset to frame zero and turned off, so the standing
				// pose is frame zero of each.
				this.ForceSTopAndResetToFrameZero();

				for (int i = 0; i < characterPieceCount; i++)
				{
					CharacterPieces[i].ForceSTopAndResetToFrameZero();
					CharacterPieces[i].IsAnimating = false;
				}
			}
			else 
			{
				//when testing a colour sheet keep the animation going
				IsAnimating = true;
			}
		}

		public void SetCharacterToStanding()
		{
			if (CharacterPieces != null && CharacterPieces.Count > 0)
			{
				//quick fix for improper scaling, any guy will do here
				TargetLocation = CharacterPieces[0].vLocation;
				// The target comes from the first piece's location and SetAnimationDrawRectangle
				// is called on that piece only; the base sprite and other pieces are not touched
				// here.
				CharacterPieces[0].SetAnimationDrawRectangle();
			}
			else
			{
				// Without pieces the target becomes the current location, so the next update stops
				// walking.
				TargetLocation = vLocation;
			}
		}

		public void SetCharacterZDepth(float Z_Distance)
		{
			// Base and every piece get the same depth value.
			this.SetZDepth(Z_Distance);

			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					CharacterPieces[i].SetZDepth(Z_Distance);
				}
			}
		}

		/// <summary>
		/// copies the character pieces into a new base data array
		/// </summary>
		/// <returns></returns>
		public CharacterPiecesBaseData[] PiecesAsBaseDataArray()
		{
			// Requires pieces; each entry is rebuilt from the piece's stored data, passing the
			// number of alternate costumes (0 when none) rather than the array itself.
			CharacterPiecesBaseData[] array = new CharacterPiecesBaseData[CharacterPieces.Count];

			for (int i = 0; i < array.Length; i++)
			{
				int originalAlt = 0;
				if (CharacterPieces[i].cosPiece.AlternateCostumes != null)
				{
					originalAlt = CharacterPieces[i].cosPiece.AlternateCostumes.Length;
				}


				array[i] = new CharacterPiecesBaseData(CharacterPieces[i].cosPiece.nodeData,
														CharacterPieces[i].cosPiece.Drawrectangle,
														originalAlt,
														CharacterPieces[i].cosPiece.isAnimated,
														CharacterPieces[i].cosPiece.DrawOrigin, CharacterPieces[i].cosPiece.pieceType, CharacterPieces[i].cosPiece.index);

				// The live piece origin overwrites the stored one, so origin changes made after
				// setup survive the round trip.
				array[i].DrawOrigin = CharacterPieces[i].DrawOrigin;
			}

			return array;
		}

		public void SetCharacterAlpha(float alpha)
		{
			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					// Setting current and target alpha together applies the value at once; the
					// draw methods copy the character's own fAlpha onto each visible piece, so
					// these values last only until the next draw.
					CharacterPieces[i].fAlpha = CharacterPieces[i].fTargetAlpha = alpha;
				}
			}
		}

		public bool CheckForCharacterTap(Vector2 touchlocation, Vector2 Offset_NoEffectOnWorldOffset)
		{
			bool WasCharacterTouched = false;

			// A negative X is treated as no touch and returns false.
			if (touchlocation.X >= 0)
			{
				Vector2 tapLoc = vLocation + Offset_NoEffectOnWorldOffset;
				float WorldScale = 1.0f;

				// Both world modes use Sengine.WorldOriginandScale.Z as the extra scale for the
				// hit box; plain mode uses 1.
				if (WillWorldOffsetDistanceDraw)
				{
					tapLoc = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, false, false, Offset_NoEffectOnWorldOffset.X, Offset_NoEffectOnWorldOffset.Y);
					WorldScale = Sengine.WorldOriginandScale.Z;
				}
				else if (WillWorldOffsetDraw)
				{
					tapLoc = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation + Offset_NoEffectOnWorldOffset);
					WorldScale = Sengine.WorldOriginandScale.Z;
				}

				if (CharacterSize == Vector2.Zero)
				{
					SetCharacterSize();
				}

				Vector2 CharSize = this.CharacterSize;

				//correct for incorrect assumption that tapping will use reduced multipler
				if (!Orientation.IsLandscape)
				{
					CharSize.X *= Sengine.ScreenRationReductionMultiplier.Y;
				}

				// The test point is raised by half the character height from the feet, and
				// CharSize with scale times the world scale is passed to the collision check.
				if (MathStuff.CheckPointCollision(true, tapLoc + new Vector2(0.0f, CharSize.Y * -0.5f), scale * WorldScale, CharSize.X, CharSize.Y, touchlocation))
				{
					WasCharacterTouched = true;
				}
			}

			return WasCharacterTouched;
		}

		/// <summary>
		/// character may need to be nudged on rotation
		/// </summary>
		/// <param name="pointspritebatch"></param>
		/// <param name="CostumeSheet"></param>
		/// <param name="Offset_NoEffectOnWorldOffset"></param>
		/// <param name="_isDrawingBaseObject"></param>
		/// <param name="_isUsingScreenReductionMultiplier"></param>
		public virtual void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Texture2D ExtraTexture, Vector2 Offset_NoEffectOnWorldOffset, 
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
		{
			// Forwards with the default values for the two axis flags of the main draw method.
			this.DrawCharacter(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		/// <summary>
		/// These overloads draw with texturePointer, so SetTextureToUse must have been called for a
		/// texture to be used.
		/// </summary>
		public virtual void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset_NoEffectOnWorldOffset, 
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
		{
			this.DrawCharacter(pointspritebatch, this.texturePointer, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		public virtual void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpringFont springFont, Vector2 Offset_NoEffectOnWorldOffset, 
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
		{
			this.DrawCharacter(pointspritebatch, this.texturePointer, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		public virtual void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, 
			bool _isUsingScreenReductionMultiplier = true)
		{
			this.DrawCharacter(pointspritebatch, this.texturePointer, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		/// <summary>
		/// character may need to be nudged on rotation
		/// </summary>
		/// <param name="pointspritebatch"></param>
		/// <param name="CostumeSheet"></param>
		/// <param name="Offset_NoEffectOnWorldOffset"></param>
		/// <param name="_isDrawingBaseObject"></param>
		/// <param name="_isUsingScreenReductionMultiplier"></param>
		public virtual void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Vector2 Offset_NoEffectOnWorldOffset, 
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true, bool WorldOffsetDistanceDrawXOnly = false, bool WorldOffsetDistanceDrawYOnly = true)
		{
			// The base sprite draws only when asked and when it has a width; world offset drawing
			// uses plain scale on Y, while the other two modes scale Y by the upward multiplier in
			// landscape and the reduction multiplier in portrait.
			if (_isDrawingBaseObject && DrawRect.Width > 0)
			{
				if (WillWorldOffsetDraw)
				{
					this.WorldOffsetDraw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale), 0.0f);
				}
				else if (WillWorldOffsetDistanceDraw)
				{
					if (Orientation.IsLandscape)
					{
						this.WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true,
				   new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRatioUpwardsMultiplier.Y), false, false, true);
					}
					else
					{
						this.WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true,
							new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRationReductionMultiplier.Y), false, false, true);
					}
				}
				else
				{
					if (Orientation.IsLandscape)
					{
						this.Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
					}
					else
					{
						this.Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRationReductionMultiplier.Y));
					}
				}
			}

			// Pieces are drawn after the base in list order at the character's location, skipping
			// zero-width rectangles.
			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					if (CharacterPieces[i].DrawRect.Width > 0)
					{
						//fade some pieces
						CharacterPieces[i].fAlpha = CharacterPieces[i].fTargetAlpha = fAlpha;
						// The character's alpha and colour are pushed onto each visible piece on
						// every draw.
						CharacterPieces[i].SetAllColours(fRed, fGreen, fBlue);
						if (WillWorldOffsetDraw)
						{
							CharacterPieces[i].WorldOffsetDraw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale), 0.0f);
						}
						else if (WillWorldOffsetDistanceDraw)
						{
							// A piece's own vLocation is never set, so each is drawn at the character's
							// location and scale, as the base sprite is.
							float multiplierToUse = Orientation.IsLandscape ? Sengine.ScreenRatioUpwardsMultiplier.Y : Sengine.ScreenRationReductionMultiplier.Y;
							CharacterPieces[i].WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, false, new Vector2(scale * FacingRightMultiplier, scale * multiplierToUse), false, this.vLocation, false, WorldOffsetDistanceDrawXOnly, WorldOffsetDistanceDrawYOnly, 0);
						}
						else
						{
							float multiplierToUse = Sengine.ScreenRatioUpwardsMultiplier.Y;

							if (!Orientation.IsLandscape)
							{
								multiplierToUse = Sengine.ScreenRationReductionMultiplier.Y;
							}

							// Plain drawing passes vLocation plus the offset as the position for
							// every piece, each using its own origin.
							CharacterPieces[i].Draw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * multiplierToUse));
						}
					}
				}
			}
			// The text box is drawn after the sprites unless either skip flag is set.
			if (DoNotUpdateTextBox == false && skipDrawPersonalTextBoxInNormalDraw == false)
			{
				DrawPersonalTextBox(pointspritebatch, Offset_NoEffectOnWorldOffset);
			}
		}

		public virtual void Spring_DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Texture2D ExtraTexture, Vector2 Offset_NoEffectOnWorldOffset,
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
		{
			// Forwards with the default values for the two axis flags of the main spring draw
			// method.
			this.Spring_DrawCharacter(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		public virtual void Spring_DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset_NoEffectOnWorldOffset,
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
		{
			this.Spring_DrawCharacter(pointspritebatch, this.texturePointer, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
		}

		/// <summary>
		/// there is a difference in layering depth useage between monogame plain and monogame spring
		/// </summary>
		/// <param name="pointspritebatch"></param>
		/// <param name="CostumeSheet"></param>
		/// <param name="Offset_NoEffectOnWorldOffset"></param>
		/// <param name="_isDrawingBaseObject"></param>
		/// <param name="_isUsingScreenReductionMultiplier"></param>
		/// <param name="WorldOffsetDistanceDrawXOnly"></param>
		/// <param name="WorldOffsetDistanceDrawYOnly"></param>
		public virtual void Spring_DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Vector2 Offset_NoEffectOnWorldOffset,
			bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true, bool WorldOffsetDistanceDrawXOnly = false, bool WorldOffsetDistanceDrawYOnly = true)
		{
			// Steps match DrawCharacter one for one, so changes to drawing order, scaling or
			// colour copying need making in both.
			if (_isDrawingBaseObject && DrawRect.Width > 0)
			{
				if (WillWorldOffsetDraw)
				{
					this.WorldOffsetDraw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale), 0.0f);
				}
				else if (WillWorldOffsetDistanceDraw)
				{
					if (Orientation.IsLandscape)
					{
						this.WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true,
				   new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRatioUpwardsMultiplier.Y), false, false, true);
					}
					else
					{
						this.WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, true,
							new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRationReductionMultiplier.Y), false, false, true);
					}
				}
				else
				{
					if (Orientation.IsLandscape)
					{
						this.Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
					}
					else
					{
						this.Draw(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * Sengine.ScreenRationReductionMultiplier.Y));
					}
				}
			}

			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					if (CharacterPieces[i].DrawRect.Width > 0)
					{
						//fade some pieces
						CharacterPieces[i].fAlpha = CharacterPieces[i].fTargetAlpha = fAlpha;
						CharacterPieces[i].SetAllColours(fRed, fGreen, fBlue);
						if (WillWorldOffsetDraw)
						{
							CharacterPieces[i].WorldOffsetDraw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale), 0.0f);
						}
						else if (WillWorldOffsetDistanceDraw)
						{
							// A piece's own vLocation is never set, so each is drawn at the character's
							// location and scale, as the base sprite is.
							float multiplierToUse = Orientation.IsLandscape ? Sengine.ScreenRatioUpwardsMultiplier.Y : Sengine.ScreenRationReductionMultiplier.Y;
							CharacterPieces[i].WorldOffsetDistanceDraw(pointspritebatch, CostumeSheet, false, new Vector2(scale * FacingRightMultiplier, scale * multiplierToUse), false, this.vLocation, false, WorldOffsetDistanceDrawXOnly, WorldOffsetDistanceDrawYOnly, 0);
						}
						else
						{
							float multiplierToUse = Sengine.ScreenRatioUpwardsMultiplier.Y;

							if (!Orientation.IsLandscape)
							{
								multiplierToUse = Sengine.ScreenRationReductionMultiplier.Y;
							}

							CharacterPieces[i].Draw(pointspritebatch, CostumeSheet, this.vLocation + Offset_NoEffectOnWorldOffset, new Vector2(scale * FacingRightMultiplier, scale * multiplierToUse));
						}
					}
				}
			}
			if (DoNotUpdateTextBox == false && skipDrawPersonalTextBoxInNormalDraw == false)
			{
				DrawPersonalTextBox(pointspritebatch, Offset_NoEffectOnWorldOffset);
			}
		}

		public void DrawPersonalTextBox(SpriteBatch pointspritebatch, Vector2 Offset_NoEffectOnWorldOffset)
		{
			// Only the box is checked; a box filled through SayThis has a manager because SayThis
			// creates the manager first.
			if (personalTextBox != null)
			{
				textboxmanager.DrawCharacter_TextBoxManager(personalTextBox, pointspritebatch, Offset_NoEffectOnWorldOffset);
			}
		}

		/// <summary>
		/// internally char is tasked with huge amount of size / pos calculations - it needs Base scales - not calculated scaled!
		/// </summary>
		/// <param name="BaseScale_ForCharacter"></param>
		/// <param name="_ScaleUpForPortrait"></param>
		#region functions support - grab bag
		public void SetPositionOnRotate(float BaseScale_ForCharacter, bool _ScaleUpForPortrait = true)
		{
			// Base scale and the portrait flag are stored first because SetCharacterSize, called
			// last, reads both.
			BaseScale_ForCharacter_Unnassigned = BaseScale_ForCharacter;
			ScaleUpForPortrait = _ScaleUpForPortrait;

			//not absolutely necessary, but a nice to have
			scale = OrientationMath.GetScaleToMatchRotation(BaseScale_ForCharacter,false);

			if (CharacterPieces != null)
			{
				for (int i = 0; i < characterPieceCount; i++)
				{
					// Pieces take the rotated scale so they match the base sprite.
					CharacterPieces[i].scale = scale;
				}
			}

			//place the textbox on the opposite side if needed
			if (personalTextBox != null && textboxmanager != null)
			{
				// Passed by ref so the manager can change or replace the box.
				textboxmanager.SetPositionsOnRotate(ref personalTextBox, this);
			}
			// Runs last so the cached size reflects the new base scale and orientation.
			SetCharacterSize();
		}

		public void SetCharacterSize()
		{
			// The nudge uses the base scale as it stands, before the -1 correction below, so a
			// base scale of -1 gives a nudge of (-3, -4).
			NudgeFactor = new Vector2(3.0f, 4.0f) * BaseScale_ForCharacter_Unnassigned;

			// Width and height are taken in sheet pixels and scaled at the end; e.g. width 40,
			// height 100, landscape multiplier 1 and base scale 3 give (120, 300) with a nudge of
			// (9, 12).
			CharacterSize.X = GetMaxWidth(true, true);
			CharacterSize.Y = GetFullHeightOfCharacter(true);

			// Landscape multiplies by the upward multiplier; portrait maps size and nudge through
			// the rotation helper only when ScaleUpForPortrait is set, and otherwise leaves both
			// as they are.
			if (Orientation.IsLandscape)
			{
				CharacterSize *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			else if (ScaleUpForPortrait)
			{
				CharacterSize = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(CharacterSize);
				NudgeFactor = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(NudgeFactor);
			}

			//correct for debug ping pong flipping scales on land vs portrait split screens
			if (BaseScale_ForCharacter_Unnassigned == -1.0f)
			{
				BaseScale_ForCharacter_Unnassigned = 3.0f;
			}

			// Final scaling uses the unrotated base scale, not the rotated scale field.
			CharacterSize *= BaseScale_ForCharacter_Unnassigned;
		}
		#endregion
	}
#endregion
}
