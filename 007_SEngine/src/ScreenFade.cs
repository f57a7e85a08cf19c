using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Full-screen fade: a rectangle of the texture (a white pixel) stretched over the screen in
    /// the object's colour, black unless set otherwise. BeginFade(true) fades in to fully
    /// covered, BeginFade(false) back out to clear.
    /// </summary>
    public class ScreenFade : GameObject
    {
        public static float FadeTime = 0.4f;

        public bool FadeActive;
        /// <summary>
        /// True once a fade to black has reached full cover, until the next BeginFade.
        /// </summary>
        public bool FadeToBlackComplete;
        private bool FadingToBlack;

        public ScreenFade(Rectangle PixelRect, bool StartCovered = false) : base()
        {
            this.DrawRect = PixelRect;
            this.SetAllColours(0f, 0f, 0f);
            this.SetAlpha(StartCovered ? 1f : 0f);
        }
        public void BeginFade(bool ToBlack)
        {
            this.FadingToBlack = ToBlack;
            this.FadeToBlackComplete = false;
            this.FadeActive = true;
            this.SetAlpha(true, FadeTime, this.fAlpha, ToBlack ? 1f : 0f);
        }
        public void UpdateScreenFade(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
            if (this.FadeActive && this.fAlpha == this.fTargetAlpha)
            {
                this.FadeActive = false;
                if (this.FadingToBlack)
                {
                    this.FadeToBlackComplete = true;
                }
            }
        }
        public void DrawFade(SpriteBatch spritebatch, Texture2D texture)
        {
            if (this.fAlpha > 0f && this.DrawRect.Width > 0 && this.DrawRect.Height > 0)
            {
                this.Draw(spritebatch, texture, Vector2.Zero - this.vLocation, new Vector2(Sengine.ReferenceScreenRes.X / this.DrawRect.Width, Sengine.ReferenceScreenRes.Y / this.DrawRect.Height));
            }
        }
    }
}
