/*
 * A tappable labelled button built from a nine-piece frame, with shadowed text and an optional
 * icon centred on the frame's middle piece. OnUpdate advances the frame and re-centres the text,
 * shadow and icon on it. It then reports whether a tap landed within the corner pieces' bounds,
 * consuming that tap, and records a press offset while a touch is held. OnDraw applies that offset
 * to every part. The result object given at construction comes back from every OnUpdate call, so
 * callers must read the out flag to know whether the button was pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Objects;

namespace PixelCharacter.CustomisationScreen
{
    class SubPieceButton
    {
       
        public NinePieceFrame buttonFrame;
        public GameObject optionalIcon;
        SEngine.Objects.TextObject m_textDisplay;
        SEngine.Objects.TextObject m_textDisplayShadow;

        /// <summary>
        /// Call after construction. The icon is placed on the frame's middle piece and takes its
        /// red, green and blue from the X, Y and Z of _color. OnUpdate keeps it on the middle piece
        /// from then on.
        /// </summary>
        public void SetUpOptionalIcon(Rectangle _drawRect, float _scale, Vector3 _color)
        {
            optionalIcon = new GameObject();
            optionalIcon.DrawRect = _drawRect;
            optionalIcon.scale = _scale;
            optionalIcon.fRed = _color.X;
            optionalIcon.fGreen = _color.Y;
            optionalIcon.fBlue = _color.Z;

            optionalIcon.SetDrawOriginToCentre();
            optionalIcon.vLocation = this.buttonFrame.middlePiece.vLocation;
        }

        /// <summary>
        /// The getter reads the middle piece's current channels. The setter writes the current and
        /// target channels together, as the constructor does.
        /// </summary>
        public Vector3 MainColor {
            get
            {
                return new Vector3(buttonFrame.middlePiece.fRed, buttonFrame.middlePiece.fGreen, buttonFrame.middlePiece.fBlue);
            }
            set
            {
                buttonFrame.middlePiece.fRed = buttonFrame.middlePiece.fTargetRed = value.X;
                buttonFrame.middlePiece.fGreen = buttonFrame.middlePiece.fTargetGreen = value.Y;
                buttonFrame.middlePiece.fBlue = buttonFrame.middlePiece.fTargetBlue = value.Z;
            }
        }

        /// <summary>
        /// The border colour is read from and written to the frame's right piece only.
        /// </summary>
        public Vector3 BorderColor {
            get
            {
                return new Vector3(buttonFrame.rightPiece.fRed, buttonFrame.rightPiece.fGreen, buttonFrame.rightPiece.fBlue);
            }
            set
            {
                buttonFrame.rightPiece.fRed = buttonFrame.rightPiece.fTargetRed = value.X;
                buttonFrame.rightPiece.fGreen = buttonFrame.rightPiece.fTargetGreen = value.Y;
                buttonFrame.rightPiece.fBlue = buttonFrame.rightPiece.fTargetBlue = value.Z;
            }
        }
        /// <summary>
        /// Returned unchanged from every OnUpdate call.
        /// </summary>
        public ButtonResultBaseClass buttonResultType;
        public SubPieceButton(ButtonResultBaseClass _resultType , SpriteFont _targetFont , SpringFont _springFont, string _textDisplay, float _textScale, 
                              Vector2 _frameScale, Vector2 _buttonPosition,
                              float _borderScale, 
                              Vector3 _mainColor, Vector3 _borderColor,
                              Vector3 _textColor, bool _applyUpwardsScaleMultiplierToBorder = true)
        {

            // Example: a border scale of 2 with an upward screen-ratio multiplier Y of 1.5 becomes
            // 3 before the frame is generated from it.
            if(_applyUpwardsScaleMultiplierToBorder)
            {
            _borderScale *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

            buttonResultType = _resultType;
            buttonFrame = NinePieceFrameGenerator.GetNinePieceFrameForSubPieceButton(_borderScale);
            buttonFrame.middlePiece.fTargetRed = buttonFrame.middlePiece.fRed = _mainColor.X;
            buttonFrame.middlePiece.fTargetGreen = buttonFrame.middlePiece.fGreen = _mainColor.Y;
            buttonFrame.middlePiece.fTargetBlue = buttonFrame.middlePiece.fBlue = _mainColor.Z;

            // The position is set before SetText because the text and its shadow are placed from
            // the middle piece's location.
            buttonFrame.middlePiece.vLocation = _buttonPosition;

            buttonFrame.middleScale = _frameScale;
            buttonFrame.rightPiece.fTargetRed = buttonFrame.rightPiece.fRed = _borderColor.X;
            buttonFrame.rightPiece.fTargetGreen = buttonFrame.rightPiece.fGreen = _borderColor.Y;
            buttonFrame.rightPiece.fTargetBlue = buttonFrame.rightPiece.fBlue = _borderColor.Z;

            this.SetText(_targetFont, _textDisplay, _textColor, _textScale, _springFont);


            // Updated once with zero elapsed time, so the frame reflects the values just set
            // before the first OnUpdate.
            buttonFrame.OnUpdate(0);

        }

        /// <summary>
        /// Both text objects are rebuilt on each call. A TextScale of -1 keeps the existing text's
        /// scale when there is one. The sprite font is used when given, otherwise the spring font;
        /// with neither, no text is set.
        /// </summary>
        public void SetText(SpriteFont GameFont, string StringToDraw, Vector3 _TextColor, float TextScale = -1, SpringFont springFont = null)
        {
            if(m_textDisplay != null && TextScale == -1)
            {
                TextScale = m_textDisplay.scale;
            }
            m_textDisplay = new SEngine.Objects.TextObject();

            if(GameFont != null)
            {
                m_textDisplay.SetText(StringToDraw, GameFont, true, false, false, StringToDraw);
            }
            else if(springFont != null)
            {
                 m_textDisplay.SetText(StringToDraw, springFont, true, false, false, StringToDraw);
            }

            m_textDisplay.vLocation = buttonFrame.middlePiece.vLocation;
            // The text sits 2 to the right of the frame centre; OnUpdate repeats this offset every
            // frame.
            m_textDisplay.vLocation.X += 2;

            m_textDisplay.fTargetRed = m_textDisplay.fRed = _TextColor.X;
            m_textDisplay.fTargetGreen = m_textDisplay.fGreen = _TextColor.Y;
            m_textDisplay.fTargetBlue = m_textDisplay.fBlue = _TextColor.Z;
            m_textDisplay.SetVerticalAllignment(0.42f);
            m_textDisplay.scale = TextScale;

            m_textDisplayShadow = new SEngine.Objects.TextObject();
            m_textDisplayShadow.scale = TextScale;


            if(GameFont != null)
            {
                m_textDisplayShadow.SetText(StringToDraw, GameFont, true, false, false, StringToDraw);
            }
            else if(springFont != null)
            {
                m_textDisplayShadow.SetText(StringToDraw, springFont, true, false, false, StringToDraw);
            }







            // The shadow is black at 0.75 alpha, offset 2.5 left and 2.5 down from the text, and
            // drawn beneath it.
            m_textDisplayShadow.vLocation = m_textDisplay.vLocation + new Vector2(-2.5f, 2.5f);
            m_textDisplayShadow.fTargetRed = m_textDisplayShadow.fRed = 0f;
            m_textDisplayShadow.fTargetGreen = m_textDisplayShadow.fGreen = 0;
            m_textDisplayShadow.fTargetBlue = m_textDisplayShadow.fBlue = 0;
            m_textDisplayShadow.fTargetAlpha = m_textDisplayShadow.fAlpha = 0.75f;
            m_textDisplayShadow.SetVerticalAllignment(0.42f);
        }

        /// <summary>
        /// Vertical draw shift: 5 while any held touch is inside the button, otherwise 0. It is
        /// reset on each OnUpdate.
        /// </summary>
        float depressOffset = 0;

        bool colourCycling = false;

        public ButtonResultBaseClass OnUpdate(TouchInput touchInput, float _dt, out bool _didPlayerPressButtonThisFrame, Vector2 _offset)
        {
            // The frame is updated first, so the corner pieces used for hit tests and the middle
            // piece used for placement are current.
            buttonFrame.OnUpdate(_dt);
            if(optionalIcon != null)
            {
                optionalIcon.vLocation = this.buttonFrame.middlePiece.vLocation;
            }
           
            m_textDisplay.vLocation = buttonFrame.middlePiece.vLocation;
            m_textDisplay.vLocation.X += 2;
            m_textDisplayShadow.vLocation = m_textDisplay.vLocation + new Vector2(-2.5f, 2.5f);

            _didPlayerPressButtonThisFrame = false;
            ButtonResultBaseClass outResultType = buttonResultType;
            depressOffset = 0;
            for (int i = 0; i < touchInput.MultiTouchTapArray.Length; i++)
            {
                // Slots with a negative X hold no tap, including taps already consumed by another
                // button.
                if (touchInput.MultiTouchTapArray[i].X >= 0)
                {
                    // The flag is overwritten for each live tap, but the loop breaks on the first
                    // hit. It ends true only if some tap falls between the top-left and
                    // bottom-right corner pieces, shifted by _offset.
                    _didPlayerPressButtonThisFrame = EditedCharacterUI.StolenPointVsAABB(touchInput.MultiTouchTapArray[i], buttonFrame.topLeftCornerPiece.vLocation + _offset,
                                                                                         buttonFrame.bottomRightCornerPiece.vLocation + _offset);
                    if (_didPlayerPressButtonThisFrame)
                    {
                        buttonFrame.OnUpdate(_dt);
                        // The tap is replaced with negative infinity, so later buttons and later
                        // readers of this touch input skip it.
                        touchInput.MultiTouchTapArray[i] = new Vector2(float.NegativeInfinity, float.NegativeInfinity);
                        break;
                    }

                }
            }
            // Held touches only push the button down visually. They are not consumed and do not
            // count as a press.
            for (int i = 0; i < touchInput.MultiTouchTouchLocations.Length; i++)
            {
                if (touchInput.MultiTouchTouchLocations[i].X >= 0)
                {
                    if (EditedCharacterUI.StolenPointVsAABB(touchInput.MultiTouchTouchLocations[i], buttonFrame.topLeftCornerPiece.vLocation + _offset,
                                                            buttonFrame.bottomRightCornerPiece.vLocation + _offset))
                    {
                        depressOffset = 5f;
                        break;
                    }
                }
            }

            // Passes 0.3 and the master manager's main and frame colours to the middle piece.
            if(colourCycling)
            {
                buttonFrame.middlePiece.ColourCycle(0.3f, CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z, CustomisationScreenMasterManager.frameColour.X, CustomisationScreenMasterManager.frameColour.Y, CustomisationScreenMasterManager.frameColour.Z);
            }

            return outResultType;
        }

        public void OnDraw(SpriteBatch _targetSpriteBatch, Texture2D _spriteSheet, Texture2D _hudCommon, SpriteFont _targetFont, Vector2 _offset, SpringFont _springFont)
        {
            // Every part gets the same depressOffset, so the whole button moves down together
            // while held.
            buttonFrame.OnDraw(_targetSpriteBatch, _hudCommon, _offset + new Vector2(0,depressOffset));
            if(optionalIcon != null)
            {
                optionalIcon.Draw(_targetSpriteBatch, _hudCommon, _offset + new Vector2(0, depressOffset));
            }

            
            if(_targetFont != null)
            {
                // The shadow is drawn before the text so the text lies on top. The sprite font is
                // preferred; with neither font, no text is drawn.
                m_textDisplayShadow.DrawText(_targetFont, _targetSpriteBatch, _offset + new Vector2(0, depressOffset), false);
                m_textDisplay.DrawText(_targetFont, _targetSpriteBatch, _offset + new Vector2(0, depressOffset), false);
            }
            else if(_springFont != null)
            {
                m_textDisplayShadow.DrawText(_springFont, _targetSpriteBatch, _offset + new Vector2(0, depressOffset), false);
                m_textDisplay.DrawText(_springFont, _targetSpriteBatch, _offset + new Vector2(0, depressOffset), false);
            }

            
        }

    }
}
