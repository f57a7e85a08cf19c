/*
 * Builds the social-login panel from two icon rows and a sliding detail view for a pressed
 * companion game. The first row holds platform services, Facebook and Selvanex; the second holds
 * linked companion games. Each holder creates a header and its icons and lays the icons left to
 * right under the header. Every update it polls the social manager to keep each icon's has-social
 * flag in step with account pairs and sign-in state. Pressing a service icon signs in or shows
 * achievements. Pressing a game icon is reported out, so SocialLoginStatusManager can create a
 * LinkedGameManager and slide the rows one reference screen away, then slide them back when the
 * view is closed. Rotation places the second row below the first using the first row's computed
 * height.
 */
using System;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;
using BrasaVel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Spring.UI.Panel.SubPanel.PleaseWait;
using Spring.UI.Panel.SubPanel.MustSignInMessage;
using SEngine.Player;
using System.Collections.Generic;
using Spring.UI.Panel.SubPanel.SignInInfo;
using Spring.UI.Panel.SubPanel.LinkedGameInfo;
using Spring.UI.Localization;
using Spring.UI.Themes;
namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    /// <summary>
    /// A grey bar drawn from the white-pixel rect and sized by VScale, with a drop-shadowed label
    /// inside.
    /// </summary>
    class SocialLoginCategoryHeader :GameObject
    {
        string Text;
        GameObject TextObject;
        Vector2 VScale;
        float frameBorderPadding = 4;
        /// <summary>
        /// Base bar height before screen-ratio scaling, shared by all headers.
        /// </summary>
        static float HeaderHeight = 40;

        public SocialLoginCategoryHeader(string text, float width)
        {
            DrawRect = AssetContainer.WhitePixelRect;
            SetAllColours(new Vector3(0.3f, 0.3f, 0.3f));

            Text = text;

            TextObject = new GameObject();
            TextObject.scale = 3;
            TextObject.SetAllColours(Vector3.One);
            TextObject.SetAlpha(1);

            // This constructor width only holds until SetPositionsOnRotate recomputes VScale from
            // the panel.
            VScale = new Vector2(width - frameBorderPadding * 2f,HeaderHeight);
        }

        public void DrawSocialLoginCategoryHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // VScale is passed to Draw with the white-pixel rect set in the constructor, so it
            // sets the bar's drawn size.
            Draw(spritebatch,AssetContainer.SocialSprite,offset,VScale);
            TextFunctions.DrawTextWithDropShadow(Text, TextObject.scale, TextObject.vLocation + offset, TextObject.GetColour(), TextObject.fAlpha, springfont, spritebatch,ThemeManager.CurrentTheme.RenderTextInCaps);
        }

        /// <summary>
        /// Returns the scaled height, so it is only meaningful after rotate.
        /// </summary>
        public float GetHeaderHeight()
        {
            return VScale.Y;
        }

        public void SetPositionsOnRotate(PanelBase rootPanel, float extraYOffset)
        {
            vLocation = new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()+extraYOffset);
          
            VScale.X = rootPanel.GetPanelSize().X - (rootPanel.GetPanelBorderLeftRightWidth() * 2f);   //The side borders are larger than the border
            VScale.Y = HeaderHeight;
            // Example: 40 × 1.5 gives 60 in landscape; in portrait the result is further
            // multiplied by the reduction multiplier.
            VScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;  //scales the height according to aspectratio
            if (!Orientation.IsLandscape)
            {
                VScale.Y *= Sengine.ScreenRationReductionMultiplier.Y; //devices are a diffrent size in each orientation, so is scaled appropriatley using this 
            }
            TextObject.scale = OrientationMath.GetScaleToMatchRotation(3, false);//scale the text relative to the height of the box, should be levl 3 scale
            // Text Y is the bar top plus the height divided by the text scale, so a 60-high bar
            // with text scale 3 puts the text 20 below the top.
            TextObject.vLocation = new Vector2(vLocation.X + 10, vLocation.Y + VScale.Y / TextObject.scale);//offset the text so it fits in the header box

        }

    }




    class SocialLoginCategoryHolder
    {
        SocialLoginCategoryHeader Header;
        List<SocialIcon> Icons;
        float Height;
        /// <summary>
        /// Only SOCIAL and GAMES add icons; any other category value gives a header with no icons.
        /// </summary>
        public SocialLoginCategoryHolder(string headerText,SocialLoginCategories category, SocialManagerMain socialmanager,float width)
        {
            Header = new SocialLoginCategoryHeader(headerText,width);
            Icons = new List<SocialIcon>();
            switch(category)
            {
                case SocialLoginCategories.SOCIAL:
                    AddLocalPlatformGameServiceIcon(socialmanager);
                    AddFacebookIcon(socialmanager);
                    AddSelvanexIcon(socialmanager);                    
                    break;
                case SocialLoginCategories.GAMES:
                    AddVikingsIcon(socialmanager);  
                    AddCampaignClickerIcon(socialmanager);
                    AddFishingIcon(socialmanager);
                    break;

            }
        }

        void AddLocalPlatformGameServiceIcon(SocialManagerMain socialmanager)
        {
            // Only Windows and Android have a platform service icon; other platforms add none.
            PlatformName platform = Flags.GetActivePlatform();
            SocialIcon icon;
            switch (platform)
            {
                case PlatformName.Windows: 
                    icon = new SocialIcon(SocialType.GameServices_Windows, socialmanager); 
                    Icons.Add(icon);
                    break;
                case PlatformName.Android: 
                    icon = new SocialIcon(SocialType.GooglePlayServices, socialmanager); 
                    Icons.Add(icon);
                    break;
                default:
                    break;
            }
        }

        void AddFacebookIcon(SocialManagerMain socialmanager)
        {
            SocialIcon icon = new SocialIcon(SocialType.Facebook, socialmanager);
            Icons.Add(icon);
        }

        void AddSelvanexIcon(SocialManagerMain socialmanager)
        {
            SocialIcon icon = new SocialIcon(SocialType.Selvanex, socialmanager);
            Icons.Add(icon);
        }

        void AddVikingsIcon(SocialManagerMain socialmanager)
        {
            // A companion game icon appears only when its type is in the shared linked-game list,
            // so the games row can be empty.
            if(SpringUI_Main.LinkedGameAccountSocials.Contains(SocialType.Vikings_UID))
            {
                SocialIcon icon = new SocialIcon(SocialType.Vikings_UID, socialmanager);
                Icons.Add(icon);
            }
        }

        void AddCampaignClickerIcon(SocialManagerMain socialmanager)
        {
            if (SpringUI_Main.LinkedGameAccountSocials.Contains(SocialType.CampaignClicker_UID))
            {
                SocialIcon icon = new SocialIcon(SocialType.CampaignClicker_UID, socialmanager);
                Icons.Add(icon);
            }
        }

        void AddFishingIcon(SocialManagerMain socialmanager)
        {
            if (SpringUI_Main.LinkedGameAccountSocials.Contains(SocialType.DIF_UID))
            {
                SocialIcon icon = new SocialIcon(SocialType.DIF_UID, socialmanager);
                Icons.Add(icon);
            }
        }

        /// <summary>
        /// For each icon this first handles a press, then refreshes the icon's has-social flag. The
        /// out value stays None unless a companion game icon was pressed this frame; if several
        /// were, the last one wins.
        /// </summary>
        public void UpdateSocialLoginCategoryHolder(Player player, SocialManagerMain socialmanager, float deltatime, Vector2 offset,out SocialType LinkedGameSocialPressed)
        {
            LinkedGameSocialPressed = SocialType.None;
            for (int i = 0; i < Icons.Count; i++)
            {
                if (Icons[i].UpdateSocialIcon(player, deltatime, offset))
                {
                    if (Icons[i].GetSocialType() == SocialType.GameServices_Windows ||
                        Icons[i].GetSocialType() == SocialType.Facebook ||
                        Icons[i].GetSocialType() == SocialType.GooglePlayServices ||
                        Icons[i].GetSocialType() == SocialType.Selvanex)
                    {
                        DoButtonEvent(socialmanager, Icons[i].GetSocialType());
                    }
                    else if (Icons[i].GetSocialType() == SocialType.Vikings_UID || Icons[i].GetSocialType() == SocialType.CampaignClicker_UID || Icons[i].GetSocialType() == SocialType.DIF_UID)
                    {
                        LinkedGameSocialPressed = Icons[i].GetSocialType();
                        if (!Icons[i].GetHasSocial()) //try to get the social data if possible
                        {
                            bool exists = false;
                            // The lookup uses the Selvanex account, not the pressed game's own
                            // type, because the server query for a companion game is keyed by the
                            // Selvanex UID. If there is no Selvanex account, nothing is requested.
                            SocialPair socialpair = socialmanager.GetUser().GetThisSocialPair(SocialType.Selvanex, out exists);
                            if (exists)
                            {
                                socialmanager.TryToGetExisitingSocialFromServer(Icons[i].GetSocialType(), socialpair.UID);
                            }
                        }
                    }
                }

                // Companion games count as linked as soon as a pair exists; services also need an
                // active sign-in.
                if (!Icons[i].GetHasSocial()) //Keep checking status
                {
                    bool exists = false;
                    SocialPair socialpair = socialmanager.GetUser().GetThisSocialPair(Icons[i].GetSocialType(), out exists);
                    if (Icons[i].GetSocialType() == SocialType.Vikings_UID || Icons[i].GetSocialType() == SocialType.CampaignClicker_UID || Icons[i].GetSocialType() == SocialType.DIF_UID)
                    {
                        if (exists)
                        {
                            Icons[i].SetHasSocial(true);
                        }
                    }
                    else
                    {
                        if(exists && socialmanager.GetIsSignedIn(Icons[i].GetSocialType()))
                        {
                            Icons[i].SetHasSocial(true);
                        }
                    }
                }
                else if(Icons[i].GetSocialType() == SocialType.GooglePlayServices || Icons[i].GetSocialType() == SocialType.Facebook || Icons[i].GetSocialType() == SocialType.GameServices_Windows)
                {
                    if(!socialmanager.GetIsSignedIn(Icons[i].GetSocialType()))
                    {
                        Icons[i].SetHasSocial(false);
                    }
                }
            }
        }

        public void DrawSocialLoginCategoryHolder(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch,PanelBase rootPanel)
        {
            // Header and icons are skipped once their lower extent plus offset.Y falls above the
            // panel's start Y; for icons that extent is vLocation.Y plus half the scaled height.
            // Example: panel start 100, icon Y 150, half height 40 and offset.Y −200 give −10, so
            // the icon is not drawn.
            if(Header.vLocation.Y + Header.GetHeaderHeight() +offset.Y >= rootPanel.GetPanelStartY())
                Header.DrawSocialLoginCategoryHeader(offset, springfont, spritebatch);

            for (int i = 0; i < Icons.Count; i++)
            {
                if (Icons[i].vLocation.Y+(Icons[i].DrawRect.Height*Icons[i].scale) * 0.5f + offset.Y >= rootPanel.GetPanelStartY())
                {
                    Icons[i].DrawSocialIcon(offset, spritebatch);
                }
            }
        }

        void DoButtonEvent(SocialManagerMain socialmanager, SocialType type)
        {
            bool exists = false;
            socialmanager.GetUser().GetThisSocialPair(type, out exists);
            bool isSignedIn = false;
            if (exists)
            {
                isSignedIn = socialmanager.GetIsSignedIn(type);
            }
                        
            // A press signs in when there is no pair or the pair is not signed in.
            if(!exists || !isSignedIn) //sign in
            {
                socialmanager.SignInTo(type,false);                
            }
            else //show achievements
            {
                // Only the platform game services have an achievements screen; a signed-in
                // Facebook or Selvanex press does nothing.
                switch(type)
                {
                    case SocialType.GooglePlayServices:
                        socialmanager.Achievements.ShowAchievements(type);                       
                        break;
                    case SocialType.GameServices_Windows:
                        socialmanager.Achievements.ShowAchievements(type);                       
                        break;
                }
            }
        }

        /// <summary>
        /// Zero until SetPositionsOnRotate has run, and still zero when the holder has no icons.
        /// </summary>
        public float GetSocialLoginCategoryHeight()
        {
            return Height;
        }

        public void SetPositionsOnRotate(PanelBase rootPanel, float extraYOffset)
        {
            Header.SetPositionsOnRotate(rootPanel,extraYOffset);
            // 24 is both the horizontal gap between icons and the padding above and below the row.
            float Xoffset = 24;
            float startingXpos = rootPanel.GetPanelStartX() + Xoffset;
            Height = 0;
            for (int i = 0; i < Icons.Count; i++)
            {
                // Icon scale is refreshed first because the X advance and Height both use it.
                Icons[i].SetPositionsOnRotate();
                Icons[i].vLocation.X = startingXpos;
                Icons[i].vLocation.Y =  rootPanel.GetPanelStartY()+extraYOffset + Xoffset+Header.GetHeaderHeight();
                // Example: the first icon is at start+24, and after a 100-wide icon at scale 1 the
                // next one is at start+148.
                startingXpos += Xoffset + Icons[i].DrawRect.Width * Icons[i].scale;

                // Height is the header plus the tallest scaled icon plus 48: a header of 60 and a
                // 100-high icon at scale 1 give 208.
                Height = (float)Math.Max(Height, Header.GetHeaderHeight() + Icons[i].DrawRect.Height * Icons[i].scale + Xoffset*2);
            }
        }
    }

    /// <summary>
    /// Owns both icon rows and the companion-game detail view, and moves between them by scaling
    /// lerper.Value to one reference screen.
    /// </summary>
    class SocialLoginStatusManager
    {       

        SocialLoginCategoryHolder socialLoginIcons;        
        SocialLoginCategoryHolder linkGamesIcons;
        SignInInfoManager signInInfo;
        LinkedGameManager linkedGameManager;       
        LerpHandler_Float lerper;

        string PixID = "";


        public SocialLoginStatusManager(SocialManagerMain socialmanager,PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            bool isSignedIn;
            // The out flag only says whether a Selvanex pair exists, not whether a session is
            // active.
            SocialPair sp = socialmanager.GetUser().GetThisSocialPair(SocialType.Selvanex, out isSignedIn);//check Selvanex account exists first
            if(isSignedIn)
            {
                PixID = sp.UID;
            }
            socialLoginIcons = new SocialLoginCategoryHolder(TextDB.GetText(StringID.GameServices), SocialLoginCategories.SOCIAL,socialmanager,rootPanel.GetPanelSize().X);
            linkGamesIcons = new SocialLoginCategoryHolder(TextDB.GetText(StringID.LinkedGames), SocialLoginCategories.GAMES, socialmanager, rootPanel.GetPanelSize().X);

            // The static detail-view state is reset so a newly built panel starts on the icon
            // rows.
            LinkedGameManager.Offset = Vector2.Zero;
            LinkedGameManager.LinkedGameManagerActive = false;

            //Set Header Title
            rootPanel.SetHeaderText(TextDB.GetText(StringID.SocialLoginButton));
            // The back button shows only in portrait here; in landscape it is switched on only
            // while the detail view opens.
            if (Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
        }

        

        public void UpdateSocialLoginStatusManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            // A close request while the detail view is active and still offset is consumed here.
            // The rows start sliding back and the outer panel stays open.
            if (ClosePanel && lerper.Value != 0 && LinkedGameManager.LinkedGameManagerActive)
            {
                ClosePanel = false;                
                lerper.SetLerp(false, -1, 0,3);
                LinkedGameManager.LinkedGameManagerActive = false;
                if (Orientation.IsLandscape)
                {
                    rootPanel.SetHeaderBackButtonActive(false);
                }
            }


            lerper.UpdateLerpHandler(DeltaTime);
            Vector2 realOffset;
            realOffset = new Vector2();
            if (!Orientation.IsLandscape)
            {
                // Portrait slides along X and landscape along Y. A Value of −1 moves the rows by
                // one full reference width or height; for example, −0.5 with a 1536-wide reference
                // gives −768.
                realOffset.X = lerper.Value * Sengine.ReferenceScreenRes.X;
            }
            else
            {
                realOffset.Y = lerper.Value * Sengine.ReferenceScreenRes.Y;
            }
            SocialType LinkedGameSocialPressed;
            socialLoginIcons.UpdateSocialLoginCategoryHolder(player,socialmanager,DeltaTime,Offset+realOffset, out LinkedGameSocialPressed);
            // The social row holds no companion game types, so it always reports None, and letting
            // the games row overwrite the result loses nothing.
            linkGamesIcons.UpdateSocialLoginCategoryHolder(player, socialmanager, DeltaTime, Offset + realOffset, out LinkedGameSocialPressed);

            if (LinkedGameSocialPressed != SocialType.None)
            {
                // Each press builds a new detail view, replacing any earlier one, and starts the
                // slide from 0 toward −1.
                linkedGameManager = new LinkedGameManager((SocialType)LinkedGameSocialPressed,socialmanager, rootPanel.GetPanelCenterX());
                lerper.SetLerp(false, 0, -1, 3f);
                rootPanel.SetHeaderBackButtonActive(true);
            }

            if (LinkedGameManager.LinkedGameManagerActive)
            {
                // The detail view can set ClosePanel. Here that request becomes a slide back and
                // is cleared, so the outer panel does not close.
                linkedGameManager.UpdateLinkedGameManager(player, DeltaTime, Offset + realOffset, ref ClosePanel);
                if (ClosePanel)
                {
                    lerper.SetLerp(false, -1, 0, 3);//closing panel
                    ClosePanel = false;
                    if (Orientation.IsLandscape)
                    {
                        rootPanel.SetHeaderBackButtonActive(false);
                    }
                }
            }

        }

        public void DrawSocialLoginStatusManager(Vector2 Offset, Texture2D spritesheet, SpringFont springFont, SpriteBatch spriteBatch,PanelBase rootPanel)
        {
            // Uses the same slide offset as the update, added to the caller's offset.
            Vector2 realOffset= Offset;

            if (!Orientation.IsLandscape)
            {
                realOffset.X += lerper.Value * Sengine.ReferenceScreenRes.X;
            }
            else
            {
                realOffset.Y += lerper.Value * Sengine.ReferenceScreenRes.Y;
            }
            socialLoginIcons.DrawSocialLoginCategoryHolder(realOffset,springFont,spriteBatch,rootPanel);
            linkGamesIcons.DrawSocialLoginCategoryHolder(realOffset, springFont, spriteBatch, rootPanel);

            // Once created, the detail view is drawn every frame, moved by the same slide offset.
            if(linkedGameManager != null)
            {
                linkedGameManager.DrawLinkedGameManager(realOffset, springFont, spriteBatch);
            }
        }


        public void SetPositionsOnRotate( PanelBase rootPanel)
        {
            if (Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
            socialLoginIcons.SetPositionsOnRotate(rootPanel,0);
            // The games row starts below the social row by that row's computed height, so the
            // social row must be laid out first.
            linkGamesIcons.SetPositionsOnRotate(rootPanel,socialLoginIcons.GetSocialLoginCategoryHeight());
        }
    }
}
