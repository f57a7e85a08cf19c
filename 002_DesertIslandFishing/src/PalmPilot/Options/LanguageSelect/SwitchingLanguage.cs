/*
 * Shows a wait screen while the language switches: a grey background, a WaitIcon whose text can be
 * changed, and an animated status icon that the caller can swap for a success or error image. The
 * constructor lays everything out at once, and SetPositionsOnRotate repeats that layout after a
 * rotation.
 */
using DesertIslandFishing.HeroSelection.HeroInfo;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using System;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Options.LanguageSelect
{
    class SwitchingLanguage : SEngine.GameObject
    {
        BGroundPix Bg;
        String WaitString;
        WaitIcon waiticon;
        AnimatedGameObject icon;
        public SwitchingLanguage()
        {
            waiticon = new WaitIcon();
            Bg = new BGroundPix();
            Bg.SetAllColours(0.3f, 0.3f, 0.3f);
            icon = new AnimatedGameObject();
            icon.DrawRect = new Rectangle(626, 589, 35, 35);
            icon.SetDrawOriginToCentre();
            // Eight frames at 0.12 per frame, using Game1.Rnd.
            icon.SetUpSimpleSnimation(8, 0.12f, Game1.Rnd);
            icon.IsAnimating = true;
            SetPositionsOnRotate();
        }

        public void SetNewText(String Txt)
        {
            waiticon.SetNewText(Txt);
        }
        public void UpdateSwitchingLanguage(float DeltaTime)
        {
            waiticon.UpdateWaitIcon(DeltaTime);
            icon.UpdateAnimation(DeltaTime);
        }
        public void SetSuccess()
        {
            // Stops the animation and swaps in a still image; SetError does the same, and nothing
            // here starts the animation again.
            icon.IsAnimating = false;
            icon.DrawRect = new Rectangle(652, 653, 26, 20);
            icon.SetDrawOriginToCentre();
        }
        public void SetError()
        {
            icon.IsAnimating = false;
            icon.DrawRect = new Rectangle(626, 648, 25, 25);
            icon.SetDrawOriginToCentre();
        }
        public void DrawSwitchingLanguage(Vector2 Offset, SpriteBatch spritebatch)
        {
            Bg.DrawBGroundPix(Offset, spritebatch);
            waiticon.DrawWaitIcon(Offset, spritebatch);
            // The status icon ignores Offset and is drawn at its own vLocation.
            icon.Draw(spritebatch, AssetContainer.BannerSheet);
        }
        public void SetPositionsOnRotate()
        {
            waiticon.SetPositionsOnRotate();
            icon.scale = Rendering.OrientationMath.GetScaleToMatchRotation(3f);
            icon.vLocation = new Vector2(512, 450);
            Bg.SetPositiinsOnRotate();
        }
    }
}
