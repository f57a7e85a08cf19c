/*
 * Runs the reward reveal screen. The constructor asks the player's stats for the next reveal,
 * grants gold or hook items straight away, and builds the background, spinning backdrop, heading,
 * use-now button, and either a book or a coin. Each update re-lays out after a rotation, animates
 * the parts, and on the first use-now press starts a fade and picks the next game state by reveal
 * type. Exiting stops the press from acting twice.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Rendering;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class SelfHelpBookRevealManager
    {
        SpinningBG spinningthings;
        BackgroundForAward background;
        BookObject book;
        GeneralUI.Coin coin;
        AwardHeading awardheading;
        UseNowButton usenowbutton;
        GeneralUI.SimpleButton ContinuePlayingButton;

        bool Exiting;

        bool WillSpin;

        ObjectType_Reveal RevealType;

        Post_Data.Hero_Or_FriendName herotouse;

        public SelfHelpBookRevealManager(Player player)
        {
            // The gift carries the reveal type, a WillGive flag, an index and a count, which are
            // read through SmartGetValue below.
            Gft gft = player.stats.GetNextItemRevealType();
            RevealType = gft.robtype;

            // Gold is credited and the player saved here in the constructor, before anything is
            // shown.
            if(gft.WillGive && gft.robtype == ObjectType_Reveal.Gold)
            {
                player.inventory.GiveCoins(gft.NumberOfThings.SmartGetValue(false,0));
                player.SaveThisPlayer(false, false,false);
            }

            ContinuePlayingButton = new GeneralUI.SimpleButton(SEngine.Localization.Localization.GetText(StringID.ContinueGame));
            ContinuePlayingButton.SetYellow();


            herotouse = player.herocontainer.GetCharacterToShowIntro();

            if (RevealType == ObjectType_Reveal.Hero)
            {
                // After a hero is revealed, the next reveal is queued as a book.
                player.livestats.NextItemRevealType = ObjectType_Reveal.Book;

                WillSpin = false;
                book = new BookObject(player.herocontainer.GetCharacterToShowIntro(), RevealType, player, -1);
            }
            else if (RevealType == ObjectType_Reveal.LevelUpReward)
            {
                // Only the level-up reward spins; every other path leaves WillSpin false.
                WillSpin = true;
                book = new BookObject(Post_Data.Hero_Or_FriendName.None, RevealType, player, -1);
            }
            else if(RevealType == ObjectType_Reveal.Gold)
            {
                // Gold creates a coin and no book, so book stays null and drawing and layout take
                // the coin path.
                coin = new GeneralUI.Coin(true, false);
            }
            else
            {
                // Any other type uses the same index for the book's look and for the
                // hook-inventory grant, so the shown item matches the one given.
                book = new BookObject(Post_Data.Hero_Or_FriendName.None, RevealType, player, gft.Index.SmartGetValue(false, 9));

                player.inventory.hookinventory.GftT(gft.Index.SmartGetValue(false, 9), gft.NumberOfThings.SmartGetValue(false, 0), true, player);
            }

            spinningthings = new SpinningBG(RevealType);
            background = new BackgroundForAward(RevealType);
            awardheading = new AwardHeading(RevealType, herotouse, gft.Index.SmartGetValue(false, 9), player);
            usenowbutton = new UseNowButton(true, RevealType);

            Exiting = false;

            // Layout runs last because it needs every part, and the coin or the book, to exist
            // already.
            SetPositionsOnRotate();
        }

        public void UpdateSelfHelpBookRevealManager(float DeltaTime, Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
                SetPositionsOnRotate();

            if(coin!=null)
                coin.UpdateCoin(DeltaTime);

            // The Exiting check lets only the first press count while the fade plays.
            if (!Exiting && usenowbutton.UpdateUseNowButton(player, Vector2.Zero))
            {
                Game1.screenfade.BeginFade(true);
                Exiting = true;

                if(RevealType == ObjectType_Reveal.Hero)
                {
                    // For a hero reveal, flags are reset and the revealed hero is selected before
                    // the game restarts through the logo setup state.
                    GameFlags.ResetOnSwapCharacter();

                    Game1.SetNextGameState(GAMESTATE.LogoScreenSetUp);


                    player.herocontainer.SetCurentlySelectedHero(herotouse);
                    player.herocontainer.NewCharacterSelected();
                   
                }
                else if(RevealType == ObjectType_Reveal.LevelUpReward || RevealType == ObjectType_Reveal.Book)
                {
                    // "Use book" spends the book on the level-up screen.
                    Game1.SetNextGameState(GAMESTATE.LevelUpSetUp);
                }
                else
                {
                    // Gear and gold return to whatever state opened this screen.
                    Game1.SetNextGameState(Game1.Previousgamestate);
                }
                
            }

            // Animations keep running during the exit fade.
            spinningthings.UpdateSpinningBG(DeltaTime);

            if (book != null)
                book.UpdateBookObject(DeltaTime, WillSpin);

            awardheading.UpdateAwardHeading(DeltaTime);
        }
        public void DrawSelfHelpBookRevealManager()
        {
            background.DrawBackgroundForAward();
            spinningthings.DrawSpinningBG(Vector2.Zero);
            awardheading.DrawAwardHeading();

            // When there is a book it is drawn and the coin is not; a gold reveal has only the
            // coin.
            if (book != null)
                book.DrawBookObject();
            else if(coin!=null)
                coin.DrawCoin(Vector2.Zero);


            usenowbutton.DrawUseNowButton(Vector2.Zero);
        }

        public void SetPositionsOnRotate()
        {
            spinningthings.SetPositionsOnRotate(Sengine.ReferenceScreenRes * 0.5f);
            // Exactly one of coin and book is non-null, so this branch never leaves both unplaced.
            if (coin != null)
            {
                coin.scale = OrientationMath.GetScaleToMatchRotation(5, false);
                coin.vLocation = new Vector2(512, 384);
            }
            else
                book.SetPositionsOnRotate();

            awardheading.SetPositionsOnRotate();
            usenowbutton.SetPositionsOnRotate();

            ContinuePlayingButton.SetPositionsOnRotate(1);
            // Mirrors the use-now button across the screen's vertical centre line: same Y, X
            // reflected from the right edge.
            ContinuePlayingButton.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - usenowbutton.ButtonLocation.X, usenowbutton.ButtonLocation.Y);
        }
    }
}
