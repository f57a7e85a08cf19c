/*
 * Makes a character piece hover by adding two offsets to it every frame: a two-axis sine wobble
 * and a fixed upward lift. The constructor turns the flight data into the wobble's speeds and
 * amplitudes, choosing each at random inside its range when a maximum is set, and it also picks
 * the base lift. UpdateComponent advances the oscillator by the frame time and then adds both
 * offsets through AddOffset_WillResetEachFrame, so they must be added again on every update.
 * GetFlightOffset gives other code the same lift on its own.
 */
using Microsoft.Xna.Framework;
using TorlaVo.PixelCharacter.Skeleton;
using SEngine;
using SEngine.Objects;
using SEngine.Player;
using System;

namespace TorlaVo.Components.PixelCharacter
{
    class Component_FlightController : ComponentBase
    {

        public Vector2 FlightOffset;
        DualSinOscillator SinOsicallator;
        /// <summary>
        /// Lift height before scaling. It is turned into pixels each frame by the piece scale, the
        /// screen ratio and the global flight multiplier.
        /// </summary>
        float VerticalBaseHeight;
        public Component_FlightController(PC_FlightData flightdata, float BaseScale, Random Rnd)
        {
            // A Max of zero means a fixed value. Otherwise a value is drawn between the two
            // bounds, and the result is divided by 100. For example, a multiplier of 50 with Max 0
            // gives an amplitude of 0.5.
            float Xmodifier = flightdata.XMultiplier;
            if (flightdata.XMultiplierMax != 0)
                Xmodifier = MathStuff.getRandomFloat(flightdata.XMultiplier, flightdata.XMultiplierMax, Rnd);
            Xmodifier *= 0.01f;

            float Ymodifier = flightdata.YMultiplier;
            if (flightdata.YMultiplierMax != 0)
                Ymodifier = MathStuff.getRandomFloat(flightdata.YMultiplier, flightdata.YMultiplierMax, Rnd);
            Ymodifier *= 0.01f;

            float XMovementSpeed_Divisor_x = flightdata.Speed;
            float YMovementSpeed_Divisor_x = flightdata.Speed;
            if (flightdata.SpeedMax != 0)
            {

                // X and Y get separate draws, so the two axes can cycle at different rates. Each
                // is also scaled by 0.01 when the oscillator is built.
                XMovementSpeed_Divisor_x = MathStuff.getRandomFloat(flightdata.Speed, flightdata.SpeedMax, Game1.Rnd);
                YMovementSpeed_Divisor_x = MathStuff.getRandomFloat(flightdata.Speed, flightdata.SpeedMax, Game1.Rnd);
            }

            SinOsicallator = new DualSinOscillator(XMovementSpeed_Divisor_x * 0.01f, YMovementSpeed_Divisor_x * 0.01f, Xmodifier, Ymodifier);

            VerticalBaseHeight = flightdata.HeightToAddToDrawOrigin;

            if (flightdata.HeightToAddToDrawOriginMax != 0)
                VerticalBaseHeight = Game1.Rnd.Next(flightdata.HeightToAddToDrawOrigin, flightdata.HeightToAddToDrawOriginMax);

        }
        public void SetFlightHeightToZero()
        {
            // Only the lift is cleared. The sine wobble keeps running in later updates.
            VerticalBaseHeight = 0;
        }
        public Vector2 GetFlightOffset(PixonaPiece piece, bool InWorldSpace = true)
        {
            // The lift is negative on Y, which moves the piece up the screen. For example, a
            // height of 10, a scale of 2 and multipliers of 1 give (0, -20).
            Vector2 v = new Vector2(0, VerticalBaseHeight * -piece.scale * Sengine.ScreenRatioUpwardsMultiplier.Y*PixonaGlobalVariables.FlightMultiplier);
            if (!InWorldSpace)
            {
                // For a screen-space result, the offset is scaled by the world scale held in the Z
                // component.
                v *= Sengine.WorldOriginandScale.Z;
            }
            return v;
        }
        public override void UpdateComponent(PixonaPiece piece, Player player, ref Vector2 ThisPiece_vLocation,
            float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            SinOsicallator.UpdateDualSinOscillator(DeltaTime);

            piece.AddOffset_WillResetEachFrame(SinOsicallator.CurrentOffset, true);

            // This is the same value that GetFlightOffset returns in world space.
            piece.AddOffset_WillResetEachFrame(new Vector2(0, VerticalBaseHeight * -piece.scale * Sengine.ScreenRatioUpwardsMultiplier.Y * PixonaGlobalVariables.FlightMultiplier), true);
        }
    }

}
