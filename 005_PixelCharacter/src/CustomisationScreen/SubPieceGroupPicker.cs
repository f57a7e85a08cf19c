/*
 * Shows a vertical column of buttons for the sub-piece types of the current root piece and tracks
 * which one is selected. A ROOT_PIECE_TAPPED event rebuilds the buttons from the new root type's
 * list. Tapping a button highlights it and, if its type differs from the last one picked, fires
 * SUB_PIECE_TAPPED with that type for other listeners. It starts on HEAD with the first button,
 * HAT, selected.
 */
using SEngine.Input;
using PixelCharacter.Costumes;
using SEngine;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
namespace PixelCharacter.CustomisationScreen
{
    class SubPieceGroupPicker
    {
        List<SubPieceButton> buttons;
        SubPieceGroupCollection currentCollection;
        SpriteFont gameFontPointer;
        SpringFont springFontPointer;
        /// <summary>
        /// The last type announced. The constructor sets it to HAT to match the first selected
        /// button, so tapping HAT first fires no event.
        /// </summary>
        SubPieceType currentSubPiecePicked = SubPieceType.HAIR;
        /// <summary>
        /// Kept from the last update so that buttons rebuilt on a root change are positioned
        /// against it. It stays zero until the first update.
        /// </summary>
        Vector2 locationOfParent;
        public Vector2 vLocation;
        public SubPieceGroupPicker(SpriteFont spriteFont, Vector2 locationOfParent) : this(spriteFont, null, locationOfParent)
        {
        }
        public SubPieceGroupPicker(SpringFont springFont, Vector2 locationOfParent) : this(null, springFont, locationOfParent)
        {
        }
        /// <summary>
        /// Only the given font is stored. The other pointer stays null, and both are passed to each
        /// button.
        /// </summary>
        SubPieceGroupPicker(SpriteFont spriteFont, SpringFont springFont, Vector2 locationOfParent)
        {
            if (spriteFont != null)
            {
            gameFontPointer = spriteFont;
            }else
            {
                springFontPointer = springFont;
            }
            currentCollection = new SubPieceGroupCollection(RootPieceType.HEAD);
            // ChangeButtons positions against the stored field, which is still zero here, so the
            // buttons are repositioned against the parameter straight after.
            ChangeButtons();
            RepositionButtons(locationOfParent);
            currentSubPiecePicked = SubPieceType.HAT;
            SetButtonToSelected(0);
            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);


        }

        /// <summary>
        /// The rebuilt buttons all start dim gray with none highlighted, and currentSubPiecePicked
        /// is left as it was.
        /// </summary>
        void ChangeCollection(RootPieceType mainTypePicked)
        {
            currentCollection.ChangeCollection(mainTypePicked);
            ChangeButtons();
        }
        void ChangeButtons()
        {
            buttons = new List<SubPieceButton>();
            for (int i = 0; i < currentCollection.Count; i++)
            {
                // Each button gets text scale 4, position zero, a result object chosen by its
                // type, and a dim gray main colour until it is selected.
                buttons.Add(new SubPieceButton(GetButtonResultForThisPieceType(currentCollection.pieceTypes[i]), gameFontPointer , springFontPointer, GetStringForThisPieceTypeForButtons(currentCollection.pieceTypes[i]), 4, CustomisationDrawRectData.subPieceButtonMiddleScale, Vector2.Zero, CustomisationScreenMasterManager.buttonBorderThickness , Color.DimGray.ToVector3(), CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour));
            }
            RepositionButtons(locationOfParent);
        }
        /// <summary>
        /// Example: with the parent at Y 0 and each frame 60 high, the first button centre is at Y
        /// −128 and the second at −128 + 60 + 10 = −58.
        /// </summary>
        void RepositionButtons(Vector2 parentLocation)
        {
            if (buttons != null)
            {
                if (buttons.Count > 0)
                {
                    buttons[0].buttonFrame.middlePiece.vLocation = parentLocation + new Vector2(0, -128);
                    for (int i = 1; i < buttons.Count; i++)
                    {
                        buttons[i].buttonFrame.middlePiece.vLocation = buttons[i - 1].buttonFrame.middlePiece.vLocation + new Vector2(0, buttons[i].buttonFrame.TotalHeight + 10);
                    }
                }
            }
        }
        /// <summary>
        /// An index of -1 leaves every button dim gray; any other index must be within the list.
        /// DimGray's byte channels are divided by 255 to match the 0 to 1 colour channels.
        /// </summary>
        void SetButtonToSelected(int index)
        {

            if (buttons != null)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].buttonFrame.middlePiece.SetAllColours(Color.DimGray.R / 255f, Color.DimGray.G / 255f, Color.DimGray.B / 255f);
                }
                if (index != -1)
                {
                    buttons[index].buttonFrame.middlePiece.SetAllColours(CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z);
                }
            }
        }
        void OnNewEvent(EventType eventType, object data)
        {
            if(eventType == EventType.ROOT_PIECE_TAPPED)
            {
                // data must be a boxed RootPieceType, or the cast throws InvalidCastException.
                ChangeCollection((RootPieceType)data);
                return;
            }
        }
        void NewSubpiecePicked(SubPieceType pieceType)
        {
            // Repeated taps on the current type fire nothing.
            if(pieceType != currentSubPiecePicked)
            {
                currentSubPiecePicked = pieceType;
                CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.SUB_PIECE_TAPPED, pieceType);
            }
        }
        public void UpdateSubPieceGroupPicker(float deltaTime, TouchInput touchInput, Vector2 parentLocation)
        {
            locationOfParent = parentLocation;

            bool playerPressedButton = false;
            if (buttons != null)
            {
                if (buttons.Count > 0)
                {
                    // Each frame, the buttons are positioned from vLocation rather than from the
                    // stored parent location.
                    RepositionButtons(vLocation);
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        // A zero offset means taps are compared directly against the buttons' own
                        // positions. Because a button consumes the tap it hits, only the first
                        // button under a tap reports it.
                        buttons[i].OnUpdate(touchInput, deltaTime, out playerPressedButton , Vector2.Zero);
                        if (playerPressedButton)
                        {
                            NewSubpiecePicked(currentCollection.pieceTypes[i]);
                             SetButtonToSelected(i);                          
                        }

                    }
                }
            }

        }

        public void DrawSubPieceGroupPicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont spriteFont, Vector2 offset,  SpringFont springFont) 
        {
            if (buttons != null)
            {
                if (buttons.Count > 0)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                            if(spriteFont !=null)
                            {
                            buttons[i].OnDraw(pointspritebatch, SpriteSheet, HUDCommon, spriteFont,offset, null);
                            }
                            else
                            {
                                buttons[i].OnDraw(pointspritebatch, SpriteSheet, HUDCommon,null, offset, springFont);
                            }
                    }
                }

            }
        }

        /// <summary>
        /// Types with no case return null.
        /// </summary>
        SubPieceResult GetButtonResultForThisPieceType(SubPieceType pieceType)
        {
            SubPieceResult result = null;
            switch (pieceType)
            {
                case SubPieceType.FULL:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Full);
                    break;
                case SubPieceType.PANTS:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Pants);
                    break;
                case SubPieceType.SKIRT:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Skirt);
                    break;
                case SubPieceType.SHIRT:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Shirt);
                    break;
                case SubPieceType.HAT:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Hat);
                    break;
                case SubPieceType.HAIR:
                    result = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Hair);
                    break;
            }
            return result;
        }

        internal static string GetStringForThisPieceTypeForButtons(SubPieceType pieceType)
        {
            string result = "";
            switch (pieceType)
            {
                case SubPieceType.FULL:
                    result = "FULL";
                    break;
                case SubPieceType.PANTS:
                    result = "PANTS";
                    break;
                case SubPieceType.SKIRT:
                    result = "SKIRT";
                    break;
                case SubPieceType.SHIRT:
                    result = "SHIRT";
                    break;
                case SubPieceType.HAT:
                    result = "HAT";
                    break;
                case SubPieceType.HAIR:
                    result = "HAIR";
                    break;
            }
            return result;
        }
    }
}
