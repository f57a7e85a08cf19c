/*
 * Holds a drawable object's position, its current and target RGB and alpha values, and the
 * transition times that UpdateColours uses to ease the current values toward the targets each
 * frame. Colour and alpha setters either jump straight to a value or set a target and a blend time
 * for a fade. The cycle helpers pick a new target each time the last fade has finished, which
 * makes a repeating fade. Position work goes to a GameObjectPositionCalculator, which must be
 * created by ActivatePositionCalculator_MustCallUpdateBeforeDraw before any Calculate or Draw
 * call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Colour and alpha values are 0 to 1 floats. A component is settled when its current value
    /// exactly equals its target value.
    /// </summary>
    public class BObject
    {
        // ---- Location Vector -----
        public Vector2 vLocation;

        // ------ Coloring ------
        public float fRed;
        public float fGreen;
        public float fBlue;

        public float fTargetRed;
        public float fTargetGreen;
        public float fTargetBlue;

        // ------ Alpha ------
        public float fAlpha;
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        // ------ Scale-Rotation Origin ------
        public float scale;
        public Vector2 DrawOrigin;
        public float Rotation;
        private GameObjectPositionCalculator positioncalculator;

        // ------ Temp ------
        public Color tempcolor;
        /// <summary>
        /// Alpha is checked too. Exact float equality works here because UpdateColours snaps each
        /// value to its target when its transition time runs out.
        /// </summary>
        public bool IsColourTargetReached()
        {
            bool RTN = true;
            if (this.fRed != this.fTargetRed || this.fGreen != this.fTargetGreen || this.fBlue != this.fTargetBlue || this.fAlpha != this.fTargetAlpha)
            {
                RTN = false;
            }
            return RTN;
        }
        /// <summary>
        /// Until this runs, positioncalculator is null and every method below that uses it throws
        /// NullReferenceException.
        /// </summary>
        public void ActivatePositionCalculator_MustCallUpdateBeforeDraw()
        {
            this.positioncalculator = new GameObjectPositionCalculator();
        }
        public void CalculateWorldOffsetDistancePosition(float ZDepthInverted, Vector2 Offset, bool XOnly = false, bool YOnly = false, bool CheckCull = true)
        {
            // The double cast compiles for any BObject but throws InvalidCastException at runtime
            // unless this instance really is a GameObject. The same holds for the two methods
            // below.
            this.positioncalculator.UpdateWorldOffsetDistanceDrawPosition((GameObject)(object)this, Offset, ZDepthInverted, XOnly, YOnly, CheckCull, false);
        }
        public void CalculatePosition(Vector2 Offset, bool CheckCull = true)
        {
            this.positioncalculator.SetPositions((GameObject)(object)this, Offset, CheckCull);
        }
        public void CalculateWorldOffsetPosition(Vector2 Offset, bool CheckCull = true)
        {
            this.positioncalculator.UpdateWorldOffsetDrawPositions((GameObject)(object)this, Offset, Sengine.WorldOriginandScale.Z, CheckCull);
        }
        public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, Rectangle DrawRect)
        {
            this.positioncalculator.PrecalculatedDraw(spritebatch, texture, this, DrawRect);
        }
        /// <summary>
        /// Converts byte channels to 0 to 1, so 255 gives 1 and 128 gives about 0.502. The alpha of
        /// cl is ignored, and no transition time is set.
        /// </summary>
        public void SetColoursToXNAColours(bool TargetColoursOnly, Color cl)
        {
            this.fTargetRed = (float)cl.R / 255;
            this.fTargetGreen = (float)cl.G / 255;
            this.fTargetBlue = (float)cl.B / 255;
            if (!TargetColoursOnly)
            {
                this.fBlue = this.fTargetBlue;
                this.fGreen = this.fTargetGreen;
                this.fRed = this.fTargetRed;
            }
        }
        /// <summary>
        /// Current and target alpha are both 1 and colours are white, so the object starts settled
        /// with nothing to fade.
        /// </summary>
        public void SetDefaults()
        {
            this.SetAlpha(false, 0f, 1f, 1f);
            this.SetAllColours(1f, 1f, 1f);
        }
        // ----------- Colouring Code ------------

        public virtual void SetAlpha(float Alpha)
        {
            this.fTargetAlpha = Alpha;
            this.fAlpha = Alpha;
        }
        /// <summary>
        /// Sets only the target when AlphaTargetOnly, else only the current alpha, which then
        /// fades back to the target.
        /// </summary>
        public void SetAlpha(bool AlphaTargetOnly, float Alpha)
        {
            // Unlike the other overloads, this one leaves the transition time unchanged.
            if (AlphaTargetOnly) this.fTargetAlpha = Alpha; else this.fAlpha = Alpha;
        }
        /// <summary>
        /// With AlphaTargetOnly true, the current alpha is kept and the fade starts from wherever
        /// it is.
        /// </summary>
        public virtual void SetAlpha(bool AlphaTargetOnly, float blendTime, float CurrentAlpha, float AlphaTarget)
        {
            this.fTargetAlpha = AlphaTarget;
            this.fAlphaTransitionTime = blendTime;
            if (!AlphaTargetOnly)
            {
                this.fAlpha = CurrentAlpha;
            }
        }
        /// <summary>
        /// Channels are truncated, so 0.999 gives 254. fAlpha is not included, and the returned
        /// colour is opaque.
        /// </summary>
        public Color GetColour()
        {
            return new Color((int)(this.fRed * 255), (int)(this.fGreen * 255), (int)(this.fBlue * 255));
        }
        public Color GetModfiedColour(Vector3 ModifyByTheColor_Zero_to_One)
        {
            return new Color((int)((this.fRed * ModifyByTheColor_Zero_to_One.X) * 255), (int)((this.fGreen * ModifyByTheColor_Zero_to_One.Y) * 255), (int)((this.fBlue * ModifyByTheColor_Zero_to_One.Z) * 255));
        }
        public virtual void SetTargetColours(float blendTime, Vector3 TargetColour)
        {
            // A zero blend time sets current and target together, so UpdateColours never has a
            // zero-length fade to run.
            if (blendTime == 0f)
            {
                this.SetAllColours(TargetColour);
                return;
            }
            this.fColourTransitionTime = blendTime;
            this.fTargetRed = TargetColour.X;
            this.fTargetGreen = TargetColour.Y;
            this.fTargetBlue = TargetColour.Z;
        }
        /// <summary>
        /// Only the current colour changes, so with a nonzero time the object fades from StartClr
        /// back to its existing targets.
        /// </summary>
        public void SetPrimaryColours(float blendTime, Vector3 StartClr)
        {
            this.fColourTransitionTime = blendTime;
            this.fRed = StartClr.X;
            this.fGreen = StartClr.Y;
            this.fBlue = StartClr.Z;
        }
        public void SetColours(bool TargetColoursOnly, float blendTime, Vector3 StartClr, Vector3 TargetClr)
        {
            this.SetColours(TargetColoursOnly, blendTime, StartClr.X, StartClr.Y, StartClr.Z, TargetClr.X, TargetClr.Y, TargetClr.Z);
        }
        /// <summary>
        /// When the start colours are applied and blendTime is 0, the targets are overwritten with
        /// the start colours. For example, Red 1 with TargetRed 0 leaves both at 1.
        /// </summary>
        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
        {
            this.fColourTransitionTime = blendTime;
            this.fTargetRed = TargetRed;
            this.fTargetGreen = TargetGreen;
            this.fTargetBlue = TargetBlue;
            if (!TargetColoursOnly)
            {
                this.fRed = Red;
                this.fGreen = Green;
                this.fBlue = Blue;
                if (blendTime == 0f)
                {
                    this.fTargetRed = Red;
                    this.fTargetGreen = Green;
                    this.fTargetBlue = Blue;
                }
            }
        }
        public void SetAllColours(Vector3 Clr)
        {
            this.fTargetRed = Clr.X;
            this.fTargetGreen = Clr.Y;
            this.fTargetBlue = Clr.Z;
            this.fRed = Clr.X;
            this.fGreen = Clr.Y;
            this.fBlue = Clr.Z;
        }
        public void SetAllColoursfromBytes(int Red, int Green, int Blue)
        {
            this.fTargetRed = (float)Red / 255;
            this.fTargetGreen = (float)Green / 255;
            this.fTargetBlue = (float)Blue / 255;
            this.fRed = this.fTargetRed;
            this.fGreen = this.fTargetGreen;
            this.fBlue = this.fTargetBlue;
        }
        public void SetAllColours(float Grey)
        {
            this.SetAllColours(Grey, Grey, Grey);
        }
        public void SetAllColours(float Red, float Green, float Blue)
        {
            this.fTargetRed = Red;
            this.fTargetGreen = Green;
            this.fTargetBlue = Blue;
            this.fRed = this.fTargetRed;
            this.fGreen = this.fTargetGreen;
            this.fBlue = this.fTargetBlue;
        }
        /// <summary>
        /// Each step moves a value by DeltaTime divided by the remaining time, as a share of the
        /// remaining gap, which gives a straight-line fade. For example, red 0 toward 1 over 1s
        /// with steps of 0.25 goes 0.25, then 0.5 (0.75/0.75*0.25 added), and so on. A zero or
        /// negative DeltaTime does nothing.
        /// </summary>
        public virtual void UpdateColours(float DeltaTime)
        {
            if (DeltaTime > 0f)
            {
                if (this.fRed != this.fTargetRed || this.fGreen != this.fTargetGreen || this.fBlue != this.fTargetBlue)
                {
                    this.fRed += (this.fTargetRed - this.fRed) / this.fColourTransitionTime * DeltaTime;
                    this.fGreen += (this.fTargetGreen - this.fGreen) / this.fColourTransitionTime * DeltaTime;
                    this.fBlue += (this.fTargetBlue - this.fBlue) / this.fColourTransitionTime * DeltaTime;
                    this.fColourTransitionTime -= DeltaTime;
                    // Once the time passes below zero, the values snap exactly to their targets,
                    // so the inequality checks stop further updates.
                    if (this.fColourTransitionTime < 0f)
                    {
                        this.fColourTransitionTime = 0f;
                        this.fRed = this.fTargetRed;
                        this.fGreen = this.fTargetGreen;
                        this.fBlue = this.fTargetBlue;
                    }
                }
                // Alpha has its own transition time, so it can fade at a different speed from the
                // colours.
                if (this.fAlpha != this.fTargetAlpha)
                {
                    this.fAlpha += (this.fTargetAlpha - this.fAlpha) / this.fAlphaTransitionTime * DeltaTime;
                    this.fAlphaTransitionTime -= DeltaTime;
                    if (this.fAlphaTransitionTime < 0f)
                    {
                        this.fAlphaTransitionTime = 0f;
                        this.fAlpha = this.fTargetAlpha;
                    }
                }
            }
        }
        /// <summary>
        /// Meant to be called every frame. It acts only when the colour has settled, then starts a
        /// fade toward whichever end it is not already at. Because TargetColoursOnly is true, the
        /// zero start values are ignored. For example, sitting at R,G,B starts a fade to TR,TG,TB,
        /// and any other settled colour fades to R,G,B.
        /// </summary>
        public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
        {
            if (this.fRed == this.fTargetRed && this.fGreen == this.fTargetGreen && this.fBlue == this.fTargetBlue)
            {
                if (this.fRed == R && this.fGreen == G && this.fBlue == B)
                {
                    this.SetColours(true, TimeLength, 0f, 0f, 0f, TR, TG, TB);
                    return;
                }
                this.SetColours(true, TimeLength, 0f, 0f, 0f, R, G, B);
            }
        }
        /// <summary>
        /// Meant to be called every frame. At or beyond a bound, it starts a fade toward the other
        /// bound. After one update the alpha is strictly between the bounds, so later calls do
        /// nothing until the fade ends.
        /// </summary>
        public void AlphaCycle(float TimeLength, float Max, float Min)
        {
            if (this.fAlpha >= Max)
            {
                this.SetAlpha(true, TimeLength, this.fAlpha, Min);
                return;
            }
            if (this.fAlpha <= Min)
            {
                this.SetAlpha(true, TimeLength, this.fAlpha, Max);
                return;
            }
            // A settled alpha strictly inside the bounds is sent to Max only if its target was
            // above Max; otherwise it goes to Min.
            if (this.fAlpha == this.fTargetAlpha)
            {
                if (this.fTargetAlpha > Max)
                {
                    this.SetAlpha(true, TimeLength, this.fAlpha, Max);
                    return;
                }
                this.SetAlpha(true, TimeLength, this.fAlpha, Min);
            }
        }
    }
}
