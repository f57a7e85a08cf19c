/*
 * Holds shared static layout settings for the customisation screen: two nine-piece frame
 * templates, four middle-scale vectors and two arrow rectangles. The templates start null and the
 * rest start zero until assigned. NinePieceFrameGenerator builds new frames from the two
 * templates.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using SEngine.Input;
using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
    public class CustomisationDrawRectData
    {
        public static NinePieceFrameParams customisationScreenFrameDefault = null;

        public static NinePieceFrameParams customisationScreenButtonDefault = null;

        public static Vector2 mainAndSubPieceFrameMiddleScale = Vector2.Zero;

        public static Vector2 selectablePieceFrameMiddleScale = Vector2.Zero;

        public static Vector2 subPieceButtonMiddleScale = Vector2.Zero;

        public static Vector2 confirmCancelButtonsMiddleScale = Vector2.Zero;

        public static Rectangle leftArrow = new Rectangle();

        public static Rectangle rightArrow = new Rectangle();
    }
}
