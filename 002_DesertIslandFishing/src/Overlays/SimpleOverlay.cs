/*
 * A modal overlay that dims the screen and shows a paragraph, with an optional graphic above it.
 * It fades in while the content slides up from below. Once it is fully shown, a tap starts fading
 * everything out and sliding it back down, and update returns true when the fade ends. Everything
 * is drawn on the top sprite batch, centred at x 512.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework.Input.Touch;
using DesertIslandFishing.Overlays;
using DesertIslandFishing.GeneralUI.GameHUD;
using SEngine.Localization;
using SEngine.Objects;
using DesertIslandFishing.GeneralUI.DeviceInformation;
namespace DesertIslandFishing.Overlays
{
    class SimpleOverlay : GameObject
    {
        private GameObject BlackOut;
        private Vector2 vScale;
        private SimpleParagraphManager paragraphmanager;
        private bool Exiting = false;
        private LerpHandler_Float lerper;

        private GameObject ExtrGFX;
        private Texture2D texture;
        public SimpleOverlay(string Text)
        {
            this.BlackOut = new GameObject();
            this.BlackOut.DrawRect = Game1.WHitePixelRect;
            this.BlackOut.SetAllColours(0, 0, 0);
            // The blackout alpha heads to 0.9, dimming the scene behind the text.
            this.BlackOut.SetAlpha(false, 0.25f, 0, 0.9f);
            // Covers the 1024 by 768 reference screen.
            this.vScale = new Vector2(1024, 768);
            this.paragraphmanager = new SimpleParagraphManager(Text);
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 1, 0, 3);
        }
        public void AddGraphics(Rectangle rec, Texture2D sheet)
        {
            this.ExtrGFX = new GameObject();
            this.ExtrGFX.DrawRect = rec;
            this.ExtrGFX.SetDrawOriginToCentre();
            this.ExtrGFX.scale = 3;
            this.texture = sheet;
            this.ExtrGFX.vLocation.Y = -50;
        }
        public bool UpdateSimpleOverLay(Player player, float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.BlackOut.UpdateColours(DeltaTime);
            this.paragraphmanager.UpdateSimpleParagraphManager();
            // Taps are accepted only after the fade-in has reached its target alpha and before the
            // exit has started.
            if(Exiting == false && this.BlackOut.fAlpha == this.BlackOut.fTargetAlpha)
            {
                // Needs a release tap with X above 0.
                if(player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    this.BlackOut.SetAlpha(true, 0.2f, 1, 0);
                    this.Exiting = true;
                    // Running the lerp back toward 1 slides the text and graphic 768 units down
                    // while everything fades.
                    this.lerper.SetLerp(false, 0, 1, 3, true);
                    this.paragraphmanager.paragraph.linemaker.SetAlpha(false, 0.2f, 1, 0);
                }
            }

            this.paragraphmanager.paragraph.linemaker.UpdateColours(DeltaTime);

            // Returns true only when exiting and the blackout alpha is exactly 0, which tells the
            // caller the overlay is done.
            if(Exiting == true && this.BlackOut.fAlpha == 0)
            {
                return true;
            }
            return false;
        }
        public void DrawSimpleOverlay()
        {
            this.BlackOut.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, this.vScale);
            float YOffset = 0;
            if(this.ExtrGFX != null)
            {
                // With a graphic present, the text moves 50 down to make room.
                YOffset = 50;
                this.ExtrGFX.Draw(AssetContainer.pointspritebatchTop, this.texture, new Vector2(512, 200 + (this.lerper.Value * 768)));
            }
            this.paragraphmanager.DrawSimpleParagraphManager(new Vector2(512, 200 + YOffset + (this.lerper.Value * 768)));
        }
        public void SetPositionsOnRotate()
        {
            this.paragraphmanager.SetPositionsOnRotate();
            // Rotation also resets the text colour to white.
            this.paragraphmanager.paragraph.linemaker.SetAllColours(1, 1, 1);
        }
    }
}
