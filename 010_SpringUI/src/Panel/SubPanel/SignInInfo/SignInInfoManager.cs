/*
 * Builds the detail view for one companion game: an icon, a title, a description paragraph and an
 * optional button. TextStuff checks whether the user already has a social pair for the game type
 * and picks either a success message or a hint to download the game. Only when no pair exists does
 * it set HasButton, which gates both the drawing and the touch handling of the button.
 * SignInInfoManager owns all three parts, passes one shared X to each on rotate, and opens the
 * game's store page on a button press. SetPositionsOnRotate must run before drawing, since the
 * description paragraph is only created there.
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
using Spring.UI.Panel.SubPanel.MustSignInMessage;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using Spring.UI.Localization;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.SignInInfo
{
    class LinkAccountDescription
    {
        bool IsBottomText;
        string Text;
        public ParagraphTeletext Paragraph;
        public Vector2 Position;
        /// <summary>
        /// forBottom moves the paragraph to Y 500 on rotate instead of 200.
        /// </summary>
        public LinkAccountDescription(string textToDraw,bool forBottom =false)
        {
            IsBottomText = forBottom;
            Text = textToDraw;
        }

        /// <summary>
        /// Draws at the passed offset alone; Position is not added here, so the caller supplies the
        /// full location. The font comes from AssetContainer, not from the springfont parameter.
        /// </summary>
        public void DrawLinkAccountDescription(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            Paragraph.DrawParagraphTeletext(AssetContainer.Font, spritebatch, offset,true);
        }

        /// <summary>
        /// Must run before any draw or height query, because Paragraph is only created here. Each
        /// call rebuilds it at the current width.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            Paragraph = new ParagraphTeletext(false);
            float scale = OrientationMath.GetScaleToMatchRotation(3, false);
            float stretchfactor = 3 / scale;
            // Same width rule as the not-signed-in message: 210 × 3 / scale, or 140 times the
            // portrait reduction multiplier in portrait.
            float maxWidth = 210 * (stretchfactor);
            if (!Orientation.IsLandscape)
                maxWidth = 140 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            Paragraph.SetUpParagraph(AssetContainer.Font,Text, maxWidth,scale,TextSettings.LineHeightMultiplier);
            Paragraph.AutoCompleteParagraph();
           
            Position = new Vector2(768, 200);
            Paragraph.linemaker.SetAllColours(ThemeManager.CurrentTheme.TextColour);
            // Casing is applied at line level from the theme.
            Paragraph.linemaker.UpperCase = ThemeManager.CurrentTheme.RenderTextInCaps;
            if (IsBottomText)
                Position.Y = 500;
        }

        /// <summary>
        /// Relies on SetPositionsOnRotate having built the paragraph.
        /// </summary>
        public float GetParagraphHeight()
        {
            return Paragraph.GetHeightOfParagraph();
        }
    }
    
   
    class LinkedAccountButtons
    {
        ButtonInterface Button;

        /// <summary>
        /// true gives a literal "Unlock" label and false gives the localized store label; caps
        /// themes uppercase either one.
        /// </summary>
        public LinkedAccountButtons(bool isReadyToUnlock)
        {
            string buttontext;
            if(isReadyToUnlock)
                buttontext = "Unlock";
            else
                buttontext = TextDB.GetText(StringID.Visitstore);

            if(ThemeManager.CurrentTheme.RenderTextInCaps)
                buttontext = buttontext.ToUpper();

            Button = ButtonFactory.CreateButton(buttontext, DefaultButtonLength.SMALL, ButtonFactory.BUTTON_LENGTH_SMALL);
        }

        /// <summary>
        /// The button updates every frame even when hidden. A touch is only tested, and true only
        /// returned, when allowed is set; callers pass whether the button is shown.
        /// </summary>
        public bool UpdateLinkedAccountButtons(Player player, float deltatime, Vector2 offset,bool allowed)
        {
            Button.SetIsMouseOver(false);
            Button.Update(deltatime);
            if (allowed)
            {
                return Button.CheckTouch(player, offset,true);
            }

            return false;
        }
        public void DrawLinkedAccountButtons(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch,bool allowed)
        {
            if(allowed)
                Button.DrawButton(offset, springfont, spritebatch);
        }

        /// <summary>
        /// The button sits at a fixed Y of 650 at the given X.
        /// </summary>
        public void SetPositionsOnRotate(float x)
        {
            Button.SetPositionsOnRotate(1f);
            Button.SetLocation(new Vector2(x, 650));
        }
    }
    class SignInInfoManager
    {
        SocialIcon Icon;
        TextStuff Text;
        LinkedAccountButtons LinkedButtons;

        /// <summary>
        /// The button label depends on TextStuff's IsReadyToUnlock, so Text must be built before
        /// the buttons.
        /// </summary>
        public SignInInfoManager(SocialType type, SocialManagerMain socialmanager)
        {
            Icon = new SocialIcon(type, socialmanager);
            Text = new TextStuff(socialmanager,type);
            LinkedButtons = new LinkedAccountButtons(Text.IsReadyToUnlock);
        }

        /// <summary>
        /// Returns false on every path. A press is handled here by opening the store page when
        /// IsReadyToUnlock is false.
        /// </summary>
        public bool UpdateSignInInfoManager(Player player, float deltaTime, Vector2 offset)
        {

            //button pressed, store
            if (LinkedButtons.UpdateLinkedAccountButtons(player, deltaTime, offset,Text.HasButton) )
            {
                if(!Text.IsReadyToUnlock)
                    OpenAppStore();                              
            }

            return false;      
        }

        public void DrawSignInInfoManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            Text.DrawTextStuff(offset,springfont,spritebatch);
            LinkedButtons.DrawLinkedAccountButtons(offset, springfont, spritebatch,Text.HasButton);

            // offset is a copy, so this shift affects only the icon, which is drawn after the text
            // and button. It moves up and left by half the icon's scaled size: a 64×64 rect at
            // scale 2 shifts by (64, 64).
            offset -= new Vector2( Icon.DrawRect.Width * Icon.scale * 0.5f, Icon.DrawRect.Height * Icon.scale * 0.5f);

            Icon.DrawSocialIcon(offset, spritebatch);
        }


        /// <summary>
        /// Social types not listed fall back to the generic store page.
        /// </summary>
        void OpenAppStore()
        {
            ExternalLinks el = ExternalLinks.OPEN_STORE_PAGE;          
            switch(Icon.GetSocialType())
            {
                case SocialType.Vikings_UID:
                    el = ExternalLinks.OPEN_VIKING_GAME_PAGE;
                    break;
                case SocialType.CampaignClicker_UID:
                    el = ExternalLinks.OPEN_CAMPAIGN_CLICKER_GAME_PAGE;
                    break;
                case SocialType.DIF_UID:
                    el = ExternalLinks.OPEN_FISHING_GAME_PAGE;
                    break;
            }

            AppStoreLinker.OpenAppStore(el,false);
        }

        public void SetPositionsOnRotate(float x)
        {
            LinkedButtons.SetPositionsOnRotate(x);
            Text.SetPositionsOnRotate(x);
            Icon.vLocation.Y = 530;
            if (!Orientation.IsLandscape)
            {
                float spaceOffet = 90;
                // In portrait the icon moves by 90 × (multiplier − 1): a multiplier of 1.2 adds
                // 18, and a multiplier of 1 adds nothing.
                Icon.vLocation.Y += Sengine.UltraWideSreenUpwardsMultiplier * spaceOffet - spaceOffet;
            }
            Icon.scale = OrientationMath.GetScaleToMatchRotation(5, false);   
            Icon.vLocation.X = x;
            Icon.SetAlpha(1);
            Icon.SetAllColours(Vector3.One);
        }
    }

    class TextStuff : GameObject
    {
        Vector2 ParagraphOffset;
        string Text;
        LinkAccountDescription Description;
        public bool HasButton;
        public bool IsReadyToUnlock;
        /// <summary>
        /// Whether a social pair exists for this game type decides the content. With a pair there
        /// is a success message and no button; without one there is a hint to download the game,
        /// and HasButton is set.
        /// </summary>
        public TextStuff(SocialManagerMain socialmanager,SocialType type)
        {
            IsReadyToUnlock = false;
            HasButton = false;
            UserData user = socialmanager.GetUser();
            Text = "Sign in";
            bool exists = false;
            user.socialpaircontainer.GetThisSocialPair(type, out exists);
            string gamename = "game";
            // Types not listed keep the generic "game" name.
            switch (type)
            {
                case SocialType.Vikings_UID:
                    gamename = "The Last Vikings";
                    break;
                case SocialType.CampaignClicker_UID:
                    gamename = "Campaign Clicker";
                    break;
                case SocialType.DIF_UID:
                    gamename = "Desert Island Fishing";
                    break;
            }
            string descripttext;
            if (exists)
            {
                if (type == SocialType.Vikings_UID)
                    descripttext = TextDB.GetText(StringID.VikingNowUnlocked);
                else
                    descripttext = "Congratulations! You have successfully linked your " + gamename + "!";
            }
            else
            {
                HasButton = true;
                if (type == SocialType.Vikings_UID)
                    descripttext = TextDB.GetText(StringID.VikingHint);
                else
                    descripttext = "Download and play " + gamename + " to link your Selvanex account!";
            }
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                descripttext = descripttext.ToUpper();
                Text = Text.ToUpper();
            }
            SetAllColours(ThemeManager.CurrentTheme.TextColour);

            // The description paragraph is only laid out once SetPositionsOnRotate runs.
            Description = new LinkAccountDescription(descripttext,false);

        }

        public void DrawTextStuff(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + offset, GetColour(), fAlpha, springfont, spritebatch,false,ThemeManager.CurrentTheme.RenderTextInCaps);
            // The description sits 60 below the title, and both move with vLocation and the
            // caller's offset.
            Description.DrawLinkAccountDescription(vLocation+offset+ParagraphOffset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate(float x)
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
            vLocation = new Vector2(x, 250);
            ParagraphOffset = new Vector2(0, 60);
            SetAllColours(ThemeManager.CurrentTheme.TextColour);

            // Rebuilds the description paragraph for the new orientation.
            Description.SetPositionsOnRotate();
        }
    }


}
