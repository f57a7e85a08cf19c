/*
 * Builds the sign-in panel: an upper-case heading plus a description paragraph. The paragraph text
 * is picked once in the constructor, based on whether the user has a Game Center social pair and
 * which heroes are unlocked. HasButton and IsReadyToUnlock are public flags for the owning screen
 * to read. SetPositionsOnRotate sets the scale, positions and black colours that drawing uses.
 */
using System;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using BrasaVel;
using Spring.Comms;
using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Friends.SignInInfo

{
    class TextStuff : GameObject
    {
        BuyDes buydesc;
        string SignIn;
        Vector2 ParagraphOffset;
        public bool HasButton;
        public bool IsReadyToUnlock;

        public TextStuff(Player player)
        {
            IsReadyToUnlock = false;
            HasButton = false;
            BrasaVel.UserData user = player.socialmanager.GetUser();
            SignIn = Localization.GetText(1505).ToUpper();

            bool IsGamecenterEnabled = false;
            // Only the found flag is used here; the pair that comes back is never read.
            BrasaVel.SocialPair gpair2 = user.socialpaircontainer.GetThisSocialPair(SocialType.IOS_GameCentre, out IsGamecenterEnabled);

            string adesc = Localization.GetText(2127);
            // Game Center is linked and Eric is still locked, so a button is shown and the panel
            // is ready to unlock.
            if (IsGamecenterEnabled && !player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.Eric, player))
            {
                IsReadyToUnlock = true;

                HasButton = true;
                IsReadyToUnlock = true;

                // If CoralPerson is also still locked, text 2131 replaces the default text 2127.
                if (!player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.CoralPerson, player))
                {
                    adesc = Localization.GetText(2131);
                }
            }
            else if (IsGamecenterEnabled)
            {
                // Game Center is linked and Eric is already unlocked: the panel shows text 2128
                // with no button.
                adesc = Localization.GetText(2128);
            }
            else
            {
                // Game Center is not linked: a button is shown, but IsReadyToUnlock stays false.
                HasButton = true;
                adesc = Localization.GetText(2126);
            }
            
            // The description is fixed for the life of this object. A later change to unlock state
            // needs a new TextStuff.
            buydesc = new BuyDes(adesc,false);
        }

        public void DrawTextStuff(Microsoft.Xna.Framework.Vector2 Offset)
        {
            // The paragraph is placed at ParagraphOffset plus the draw offset, not relative to
            // vLocation, so moving the heading does not move it.
            buydesc.DrawBuyDes(ParagraphOffset + Offset, 1.0f);
            TextFunctions.DrawJustifiedText(SignIn, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }


        public void SetPositionsOnRotate()
        {
            buydesc.SetPositionsOnRotate();
            scale = OrientationMath.GetScaleToMatchRotation(5);
            vLocation = new Microsoft.Xna.Framework.Vector2(512, 200);
            ParagraphOffset = new Microsoft.Xna.Framework.Vector2(0, 100);
            SetAllColours(0, 0, 0);
            // The black colour is applied again to both the heading and the paragraph's line maker
            // on every rotation.
            buydesc.paragraph.linemaker.SetAllColours(0, 0, 0);
        }
    }



}
