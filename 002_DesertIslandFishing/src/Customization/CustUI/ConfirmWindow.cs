/*
 * Shows a confirm window for saving or discarding changes. A manager owns a dimming fader and the
 * window content, which holds a frame (with heading and message text), save and cancel buttons and
 * a back button. Each frame the manager's lerper is advanced to produce a horizontal offset, and
 * that same offset is passed to both update and draw, so touch tests line up with what is on
 * screen. Button results reach the caller only through ref flags. Until SetPositionOnRotate runs,
 * the frame and fader scales are zero and the message paragraph has no text, so it has to run
 * before the first draw.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using DesertIslandFishing.TackleBox.ProductPage;
using SEngine.Text;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.Customization.CustUI
{
    class ConfirmWindowHeading : GameObject
    {
        string Text;
        public ConfirmWindowHeading(string stringToDraw)
        {
            Text = stringToDraw;
        }
        public void DrawConfirmWindowHeading(Vector2 offset)
        {
            // The frame passes its own location inside offset, so this heading's vLocation acts as
            // a position relative to the frame centre.
            TextFunctions.DrawJustifiedText(Text, this.scale, this.vLocation + offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
        public void SetPositionOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3f);
        }
    }
    class ConfirmWindowMessage : GameObject
    {
        string Text;
        ParagraphTeletext paragraph;
        public ConfirmWindowMessage(string stringToDraw)
        {
            Text = stringToDraw;
            paragraph = new ParagraphTeletext(true);
        }
        public void DrawConfirmWindowMessage(Vector2 offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, this.vLocation + offset, false);
        }
        public void SetPositionOnRotate()
        {
            // The paragraph is built again on each orientation change, because both its scale and
            // its line width depend on orientation.
            scale = OrientationMath.GetScaleToMatchRotation(3f);
            float lineWidth = 160f;

            // In portrait the 160-unit line width is multiplied by the engine's portrait reduction
            // factor, so the text wraps within the narrower layout.
            if (!Orientation.IsLandscape)
            {
                lineWidth *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            // The text must be set up before the colours, completion and positions are applied,
            // since those steps work on the lines this call creates.
            paragraph.SetUpParagraph(AssetContainer.springFont, Text, lineWidth, scale);
            paragraph.linemaker.SetAllColours(0f, 0f, 0f);
            paragraph.AutoCompleteParagraph();
            paragraph.SetPositionsOnRotate();
        }
    }
    class ConfirmWindowButtonHolder
    {
        AmazBuyButton saveChangesButton, cancelChangesButton;
        public ConfirmWindowButtonHolder()
        {
            saveChangesButton = new AmazBuyButton(false);
            saveChangesButton.SetToDone();

            cancelChangesButton = new AmazBuyButton(false);
            cancelChangesButton.SetToCancel();
        }
        /// <summary>
        /// Returns true when any of the four button calls reports activity. Only the two release
        /// branches write confirm and save, so on any other frame the caller's values stay as they
        /// were.
        /// </summary>
        public bool UpdateConfirmWindowButtonHolder(Player player, Vector2 Offset, float DeltaTime, ref bool confirm, ref bool save, ref bool windowActive)
        {
            bool ButtonPressed = false;

            // A positive X in any of the three touch arrays counts as input being present. With
            // none of them positive, no button is updated and false is returned.
            if (player.player.touchinput.TouchLocation.X > 0 || player.player.touchinput.ReleaseTapArray[0].X > 0
                 || player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                // The touch-down calls run first and only mark the press; confirm and save are
                // set by the release calls passing false, when no earlier branch in the chain matched.
                if (saveChangesButton.UpdateAmazBuyButton(player, Offset, DeltaTime, true))
                {
                    ButtonPressed = true;
                }
                else if (cancelChangesButton.UpdateAmazBuyButton(player, Offset, DeltaTime, true))
                {
                    ButtonPressed = true;
                }
                else if (saveChangesButton.UpdateAmazBuyButton(player, Offset, DeltaTime, false))
                {
                    ButtonPressed = true;
                    confirm = true;
                    save = true;
                }
                else if (cancelChangesButton.UpdateAmazBuyButton(player, Offset, DeltaTime, false))
                {
                    ButtonPressed = true;
                    confirm = true;
                    save = false;
                }
            }
            return ButtonPressed;
        }

        public void DrawConfirmWindowButtonHolder(Vector2 Offset)
        {
            saveChangesButton.DrawAmazBuyButton(Offset);
            cancelChangesButton.DrawAmazBuyButton(Offset);
        }
        public void SetPositionsOnRotate(Vector2 bottomLocation, float frameWidth)
        {
            Vector2 newLocation;
            // Save sits a quarter of the frame width left of the footer centre and cancel a
            // quarter to the right. For example, a centre x of 256 with a width of 400 puts them
            // at 156 and 356.
            newLocation.X = bottomLocation.X - frameWidth * 0.25f;
            newLocation.Y = bottomLocation.Y;
            saveChangesButton.SetPositionsOnRotate(newLocation);
            newLocation.X = bottomLocation.X + frameWidth * 0.25f;
            cancelChangesButton.SetPositionsOnRotate(newLocation);
        }
        
    }
    class ConfirmWindowContent
    {
        ConfirmWindowButtonHolder buttonHolders;
        ConfirmWindowFrame frame;
        AmaBackButton backbutton;

        public ConfirmWindowContent()
        {
            frame = new ConfirmWindowFrame();
            buttonHolders = new ConfirmWindowButtonHolder();
            backbutton = new AmaBackButton();
        }

        public bool UpdateConfirmWindowContent(float DeltaTime, Player player, Vector2 Offset, ref bool exit, ref bool save, ref bool windowActive)
        {
            bool UIClicked = false;
            UIClicked = buttonHolders.UpdateConfirmWindowButtonHolder(player, Offset, DeltaTime, ref exit,ref save, ref windowActive);

            // The back button's press state is ORed in, so UIClicked is true while it is touched
            // even before a tap completes.
            UIClicked |= backbutton.AmaBackButtonPressed(player, Offset);

            // Each successful back-button update flips windowActive, so two taps restore the value
            // it started with.
            if (backbutton.UpdateAmaBackButton(player, Offset))
            {
                UIClicked = true;

                if (!windowActive)
                {
                    windowActive = true;
                }
                else
                {
                    windowActive = false;
                }
            }
            return UIClicked;
        }

        public void DrawConfirmWindowContent(Vector2 Offset)
        {
            frame.DrawConfirmWindowFrame(Offset);
            buttonHolders.DrawConfirmWindowButtonHolder(Offset);
            backbutton.DrawAmaBackButton(Offset);
        }
        public void SetPositionOnRotate()
        {
            // The frame goes first because GetFooterCenter and GetWidth read the vScale and
            // vLocation that this call sets.
            frame.SetPositionOnRotate();
            buttonHolders.SetPositionsOnRotate(frame.GetFooterCenter(), frame.GetWidth());
            backbutton.SetPositionsOnRotate(110f);
            // The back button is placed 45% of the frame width left of the frame centre, then
            // moved 20 units right in portrait.
            backbutton.vLocation.X = frame.vLocation.X - frame.GetWidth() * 0.45f;

            if (!Orientation.IsLandscape)
            {
                this.backbutton.vLocation.X += (int)(20f);
            }
        }
    }
    class ConfirmWindowFrame : GameObject
    {
        private Vector2 vScale;

        private ConfirmWindowHeading header;
        private ConfirmWindowMessage message;

        public ConfirmWindowFrame()
        {
            // The source region is 186 by 249. Centring the origin makes vLocation the frame
            // centre, which GetWidth, GetFooterCenter and the child offsets assume.
            this.DrawRect = new Rectangle(36, 270, 186, 249);
            this.SetDrawOriginToCentre();
            header = new ConfirmWindowHeading(Localization.GetText(2035).ToUpper());

            message = new ConfirmWindowMessage("* " + Localization.GetText(2036).ToUpper() + "~~* " + Localization.GetText(2047).ToUpper());

        }
        public void UpdateDrawConfirmWindowFrame( Player player, Vector2 Offset)
        {

        }
        public bool CheckForTaps(Player player, Vector2 Offset)
        {

            return false;
        }

        public void DrawConfirmWindowFrame(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Offset, vScale);

            header.DrawConfirmWindowHeading(this.vLocation + Offset);

            message.DrawConfirmWindowMessage(this.vLocation + Offset);
        }
        public float GetWidth()
        {
            // The result is 186 times vScale.X; at a reference width of 512, vScale.X is 2 and the
            // width is 372.
            return this.DrawRect.Width * this.vScale.X;
        }
        public Vector2 GetFooterCenter()
        {
            Vector2 returnValue;
            returnValue.X = vLocation.X - 2 * vScale.X;
            // The footer is 40% of the scaled height below the centre. At a reference height of
            // 592, vScale.Y is 2, so that is 249 × 2 × 0.4 = 199.2 units down. X is moved 2 ×
            // vScale.X to the left.
            returnValue.Y = vLocation.Y + this.DrawRect.Height * vScale.Y * (0.4f);
            return returnValue;
        }
        public void SetPositionOnRotate()
        {
            // The frame is centred on the reference resolution and scaled against 256 by 296. It
            // is then moved down 20 units, and in landscape that shift is scaled by
            // ScreenRatioUpwardsMultiplier.Y.
            this.vLocation = Sengine.ReferenceScreenRes * 0.5f;
            float yAdd = 20;
            this.vScale = new Vector2(Sengine.ReferenceScreenRes.X / 256f, Sengine.ReferenceScreenRes.Y / 296f);
            if (Orientation.IsLandscape)
            {
                // Landscape
                yAdd *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            vLocation.Y += yAdd;
            header.SetPositionOnRotate();
            message.SetPositionOnRotate();
            // These locations are offsets from the frame centre. The heading sits 45% of the
            // scaled height above it. The message starts at the left edge (half the scaled width)
            // and 40% of the height above the centre.
            header.vLocation.Y = -(this.DrawRect.Height * vScale.Y * (0.45f));
            message.vLocation.X = -(this.DrawRect.Width * vScale.X * (0.5f));
            message.vLocation.Y = -(this.DrawRect.Height * vScale.Y * (0.4f));
        }
    }
    class ConfirmWindowManager
    {
        ConfirmWindowContent confirmWindowContent;
        ConfirmWindowFader fader;
        LerpHandler_Float lerper;
        Vector2 LerpOffset;
        bool IsActive;

        public ConfirmWindowManager()
        {
            this.lerper = new LerpHandler_Float();
            this.confirmWindowContent = new ConfirmWindowContent();
            // This (1024, 0) holds only until the first UpdateConfirmWindowLerper call, which
            // recomputes the offset from the lerper's starting value of -1 as -1024.
            LerpOffset = new Vector2(1024, 0);
            lerper.Value = -1f;
            this.fader = new ConfirmWindowFader();
            IsActive = false;
        }
        public void UpdateConfirmWindowLerper(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // The lerper value maps straight to an x offset: 0 places the content on screen and -1
            // places it 1024 units to the left.
            this.LerpOffset = new Vector2(lerper.Value * 1024, 0);
            fader.UpdateConfirmWindowFader(DeltaTime);
        }
        public bool UpdateConfirmWindow(Player player, float DeltaTime, ref bool exit, ref bool save, ref bool windowActive)
        {
            return confirmWindowContent.UpdateConfirmWindowContent(DeltaTime, player, LerpOffset, ref exit, ref save, ref windowActive);
        }

        public void ActivateConfirmWindow()
        {
            // The IsActive guard makes repeated Activate or Deactivate calls do nothing, so a
            // slide or fade already running is not restarted.
            if (!IsActive)
            {
                IsActive = true;
                // The lerper is given 1 and 0 here and 0 and -1 in Deactivate; through the ×1024
                // mapping these values are offsets of 1024, 0 and -1024.
                lerper.SetLerp(true, 1f, 0f, 3);
                this.fader.FadeIn();
            }
        }
        public void DeactivateConfirmWindow()
        {
            if (IsActive)
            {
                IsActive = false;
                this.lerper.SetLerp(true, 0f, -1f, 3);
                this.fader.FadeOut();
            }

        }

        public void DrawConfirmWindow( )
        {
            // The fader is drawn first and without LerpOffset, so it dims the screen behind the
            // content and does not slide with it.
            fader.DrawConfirmWindowFader();
            confirmWindowContent.DrawConfirmWindowContent(this.LerpOffset);
        }
        public void SetPositionOnRotate()
        {
            this.confirmWindowContent.SetPositionOnRotate();
            this.fader.SetPositionsOnRotate();

        }
    }
    class ConfirmWindowFader : GameObject
    {
        private LerpHandler_Float lerper;

        private Vector2 vScale;
        public ConfirmWindowFader()
        {

            // This small 19 by 12 source region is stretched by vScale to cover the screen.
            DrawRect = new Rectangle(305, 91, 19, 12);
            this.SetDrawOriginToCentre();
            lerper = new LerpHandler_Float();
        }
        public void FadeIn()
        {
            lerper.SetLerp(true, 0f, .7f, 3);
        }
        public void FadeOut()
        {
            lerper.SetLerp(true, .7f, 0f, 3);
        }
        public void UpdateConfirmWindowFader( float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            // The alpha follows the lerper between the 0 and 0.7 used by FadeIn and FadeOut.
            this.SetAlpha( lerper.Value);
        }
        public void DrawConfirmWindowFader()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Vector2.Zero, vScale);
        }
        public void SetPositionsOnRotate()
        {
            // vScale is 12% of the reference resolution. At a width of 512 the x scale is 61.44,
            // so the 19-pixel region spans about 1167 units.
            this.vScale = Sengine.ReferenceScreenRes * 0.12f;
            this.vLocation = Sengine.ReferenceScreenRes * 0.5f;
            this.vLocation.Y -= 100;
        }
    }
}
