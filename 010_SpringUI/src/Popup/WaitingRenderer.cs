/*
 * Animates a localized waiting label by appending dots on a fixed timer, tinted with the theme's
 * popup text colour and drawn at screen centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.Themes;
using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    class WaitingRenderer : GameObject
    {
        static float UpdateTimer = 0.1f;

        string BaseText;
        string Text;
        float Timer;
        int Counter;

        public WaitingRenderer()
        {
            BaseText = TextDB.GetText(StringID.Waiting);
            Text = BaseText;
            SetAllColours(ThemeManager.CurrentTheme.PopupTextColour);
            Timer = UpdateTimer;
            Counter = 0;
        }

        public void UpdateWaitingRenderer(float deltaTime)
        {
            // Every 0.1 seconds the counter steps: 1 to 3 dots are appended, step 4 shows a blank,
            // and step 5 resets to the bare text, so one cycle takes five ticks. Time past zero is
            // dropped when the timer is reset.
            Timer -= deltaTime;
            if (Timer < 0)
            {
                Counter++;
                Text = BaseText;
                for (int i = 0; i < Counter; i++)
                {
                    Text += ".";
                }

                if (Counter == 4)
                {
                    Text = " ";
                }
                else if (Counter == 5)
                {
                    Counter = 0;
                    Text = BaseText;
                }
                Timer = UpdateTimer;
            }
        }

        public void DrawWaitingRenderer(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + offset, GetColour(), fAlpha, springfont, spritebatch, false, ThemeManager.CurrentTheme.RenderTextInCaps);
        }

        public void SetPositionsOnRotate()
        {
            // Scale and position are recomputed from the reference resolution on each rotation.
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
            vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f);
        }
    }
}
