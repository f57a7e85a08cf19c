/*
 * Chooses and draws the message shown when the player is not signed in, or when the server is not
 * yet connected, as a word-wrapped paragraph in the theme's text colour placed above the panel
 * centre. The constructor only fixes the text. SetPositionsOnRotate must run before the first
 * draw, because paragraph is only assigned there.
 */
using System;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;
using BrasaVel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Spring.UI.Generic;
using Spring.UI.Panel;
using Spring.UI.Factory;
using SEngine.Player;
using SEngine.Text;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
    class NotSignedInMessage
    {
        string MasterText;
        public ParagraphTeletext paragraph;
        Vector2 Position;
        public NotSignedInMessage(SubPanelState state, bool ServerNotConnected)
        {         
            MasterText = TextDB.GetText(StringID.NotSignedIn);
            // A missing server connection overrides the not-signed-in text.
            if(ServerNotConnected)
                MasterText = TextDB.GetText(StringID.WaitingForServer);

            if(ThemeManager.CurrentTheme.RenderTextInCaps)
                MasterText = MasterText.ToUpper();
        }

        public void DrawNotSignedInMessage(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            paragraph.DrawParagraphTeletext(springfont, spritebatch, Offset+Position, true);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            // A fresh paragraph is built on each rotation so the wrapping follows the new width
            // and scale.
            paragraph = new ParagraphTeletext(false);
            float scale = OrientationMath.GetScaleToMatchRotation(3, false);
            float stretchfactor = 3 / scale;
            // Width is 210 × 3 / scale, so the wrapped width grows as the text scale shrinks: a
            // scale of 1.5 gives 420. Portrait replaces this with 140 times the engine's portrait
            // reduction multiplier.
            float maxWidth = 210 * (stretchfactor);
            if (!Orientation.IsLandscape)
                maxWidth = 140 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            paragraph.SetUpParagraph(AssetContainer.Font,MasterText, maxWidth, scale,TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();

            Position = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100);
            paragraph.linemaker.SetAllColours(ThemeManager.CurrentTheme.TextColour);
        }


    }
}
