/*
 * Fills the linked-account overlay with a GameCenter icon, explanatory text and one button.
 * TextStuff decides whether an unlock is ready and whether the button is shown. With HasButton
 * false, the button is neither drawn nor clickable. When the button is pressed and an unlock is
 * ready, the linked-account unlock is applied, Eric is selected, and a character-swap state change
 * with a fade is queued. Otherwise the external GameCenter link opens and true is returned so the
 * overlay slides away.
 */
using DesertIslandFishing.Post_Data;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends.SignInInfo
{
    class SigninInfoManager
    {
        LinkedAccountButtons linkedbuttons;
        TextStuff textstuff;
        SocialSigninSTatuses.SocialIcon Icon;

        public SigninInfoManager( SocialType typepressed,Player player)
        {
            Icon = new SocialSigninSTatuses.SocialIcon(SocialType.IOS_GameCentre, player);
            Icon.SetlIGHT();
            textstuff = new TextStuff(player);
            
            linkedbuttons = new LinkedAccountButtons(
                textstuff.IsReadyToUnlock,player);
        }

        public bool UpdateSigninInfoManager(float DeltaTime,Player player, Vector2 Offset)
        {
            if (linkedbuttons.UpdateLinkedAccountButtons(player, Offset
            ,textstuff.HasButton))
            {
                // This branch returns false, so LinkedGameManager does not start its exit slide.
                if (textstuff.IsReadyToUnlock)
                {
                    player.herocontainer.LinkedAccountUnlock(true, player);

                    player.herocontainer.SetSelectedFriendHero(Hero_Or_FriendName.Eric);

                    Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                    Game1.screenfade.BeginFade(true);
                }
                else
                {
                   /// LINK TO THE LINKEDACCOUNT PLATFORMS EXPLAINATION PAGE
                                AppStoreLinker.OpenAppStore(ExternalLinks.GameCenter);
                                // Returning true tells LinkedGameManager to begin its exit lerp.
                                return true;
                }
            }
            return false;
        }

        public void DrawSigninInfoManager(Vector2 Offset)
        {            
          textstuff.DrawTextStuff( Offset);
          linkedbuttons.DrawLinkedAccountButtons(Offset, textstuff.HasButton);

            Icon.DrawSocialIcon(Offset);
        }

        public void SetPositionsOnRotate()
        {
            linkedbuttons.SetPositionOnRotate();
            textstuff.SetPositionsOnRotate();

            // The icon is placed at a fixed (512, 500) in the 1024-wide layout, with a scale taken
            // from the orientation helper.
            Icon.vLocation.Y = 500;
            Icon.scale = OrientationMath.GetScaleToMatchRotation(5,false);
            Icon.vLocation.X = 512;
            Icon.SetAllColours(1, 1, 1);
        }
    }

    /// <summary>
    /// A single button whose label is localization text 2130 when an unlock is ready and 2129
    /// otherwise.
    /// </summary>
    class LinkedAccountButtons
    {
        GeneralUI.SimpleButton simplebutton;
        Vector2 ButtonPositin;

        public LinkedAccountButtons(bool IsReadyToUnlock,Player player)
        {
            if (IsReadyToUnlock)
            {
                simplebutton = new GeneralUI.SimpleButton(SEngine.Localization.Localization.GetText(2130));
                simplebutton.SetGreen();
                /// if the player has not unlocked this hero, then say unlocked
                if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.CoralPerson,player) == false)
                {
                    // When the CoralPerson hero is not unlocked, the button is greyed out and
                    // disabled.
                    simplebutton.DisableAndSetGrey();
                }
            }
            else
            {
                simplebutton = new GeneralUI.SimpleButton(SEngine.Localization.Localization.GetText(2129));
                simplebutton.SetGreen();
            }
        }

        public bool UpdateLinkedAccountButtons(Player player, Vector2 Offset,bool Allowed)
        {
            // Allowed short-circuits, so a hidden button is never updated and never reports a
            // press.
            return Allowed && simplebutton.UpdateSimpleButton(player, ButtonPositin + Offset);

        }

        public void DrawLinkedAccountButtons(Vector2 Offset,bool Allowed)
        {
            if (Allowed)
            {
                simplebutton.DrawSimpleButton(ButtonPositin + Offset);
            }
        }

        public void SetPositionOnRotate()
        {
            simplebutton.SetPositionsOnRotate(1f);
            // The position is fixed at (512, 600) and is set after the button's scale.
            ButtonPositin = new Vector2(512, 600);
        }
    }
}
