/*
 * Subclasses Character and adds nothing. Its constructor passes every argument straight to
 * Character's, with the same defaults: walk speed 25, 4 frames and a frame rate of 0.08.
 */
using System;
using Microsoft.Xna.Framework;

namespace PixelCharacter
{
    /// <summary>
    /// A Character built by CharacterGenerator's component builders.
    /// </summary>
    public class ComponentCharacter : Character
    {
        public ComponentCharacter(Rectangle baseRectangle, Random rnd, float _scale, float _WalkSpeed = 25,
            float FrameRateMultiPlier = 1.0f, bool _WorldOffsetDraw = false, int Frames = 4, float FrameRate = 0.08f,
            CharacterPiecesBaseData[] characterbasearray = null)
            : base(baseRectangle, rnd, _scale, _WalkSpeed, FrameRateMultiPlier, _WorldOffsetDraw, Frames, FrameRate, characterbasearray)
        {
        }
    }
}
