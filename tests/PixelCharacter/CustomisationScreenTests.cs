/*
 * Drives the customisation screen only through TouchInput taps at fixed screen points, with every
 * frame and button piece set to a 4x4 rectangle so the layout follows the shown scales. One test
 * pages through seven hats, picks the last and confirms, catching the profile through the static
 * confirm callback; the other switches the type to hair and checks that each of three pieces
 * answers a tap, listening on the static event manager. The draw defaults, callback and event
 * manager are static, so each test sets what it relies on before building its screen.
 */
using System;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Costumes;
using PixelCharacter.CustomisationScreen;
using SEngine;
using SEngine.Input;
using Xunit;

namespace Tests.PixelCharacter
{
    public class CustomisationScreenTests
    {
        /// <summary>
        /// Root has the single child hat, so seven hats fill one page of five and a second page of
        /// two.
        /// </summary>
        const string Skeleton = "node,frames,default,child\nroot,1,0,hat\nhat,1,0\n";
        const string Costumes = "name,x,y,w,h,height,offset,frames,node\nbody,0,0,8,10,0,,,root\nhat0,0,20,6,3,10,,,hat\nhat1,7,20,6,3,10,,,hat\n" +
            "hat2,0,20,6,3,10,,,hat\nhat3,0,20,6,3,10,,,hat\nhat4,0,20,6,3,10,,,hat\nhat5,0,20,6,3,10,,,hat\nhat6,0,20,6,3,10,,,hat\n";

        [Fact]
        public void PickingAPieceAndConfirmingHandsBackTheNewOutfit()
        {
            Random rnd = new Random(6);
            SkeletonData skel = SkeletonCSVParser.ParseSkeletonData(CharacterTests.Csv(Skeleton), rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(CharacterTests.Csv(Costumes), skel);
            CharacterProfile profile = new CharacterProfile();
            // The profile starts on hat 0, so finding hat 6 after confirming shows the choice
            // changed.
            profile.AddToCurrentOutfit("root", 0);
            profile.AddToCurrentOutfit("hat", 0);

            Rectangle r = new Rectangle(0, 0, 4, 4);
            // All nine pieces of both frames share one 4x4 rect at scale 1, and the button middles
            // scale to 10x10; the tap points below assume these sizes.
            CustomisationDrawRectData.customisationScreenFrameDefault = new NinePieceFrameParams(r, r, r, r, r, r, r, r, r, 1f);
            CustomisationDrawRectData.customisationScreenButtonDefault = new NinePieceFrameParams(r, r, r, r, r, r, r, r, r, 1f);
            CustomisationDrawRectData.subPieceButtonMiddleScale = CustomisationDrawRectData.confirmCancelButtonsMiddleScale = new Vector2(10, 10);
            CharacterProfile confirmed = null;
            // Set before the screen is built; confirmed stays null until DONE is tapped.
            CustomisationScreenMasterManager.SetOnOutfitConfirmCallback(p => confirmed = p);

            CustomisationScreenMasterManager screen = new CustomisationScreenMasterManager(new SpringFont(), profile, cos, skel, rnd);
            screen.vLocation = new Vector2(512, 384);
            TouchInput touch = new TouchInput();
            // A first update with no tap lays the screen out before any tap is sent.
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);

            // PREVIOUS, left of the frame at the foot of the screen, slides the first page of five
            // hats off to the right and the last page, hats 5 and 6, in from the left.
            touch.MultiTouchTapArray[0] = new Vector2(512 - 440, 384 + 230);
            // The tap is seen on this frame only; the frames after it send empty input.
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);
            // A hundred empty 0.1 s frames give the page slide ten seconds to finish.
            for (int i = 0; i < 100; i++)
            {
                touch.EmptyTouchInput();
                screen.UpdateCharacterCreationMasterManager(0.1f, touch);
            }

            // The two hats lie in a row at the foot of the screen; the second is right of centre.
            touch.MultiTouchTapArray[0] = new Vector2(512 + 75, 384 + 230);
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);
            // Four 1 s frames let the selection settle and DONE slide in; selecting a piece alone
            // must not confirm.
            for (int i = 0; i < 4; i++)
            {
                touch.EmptyTouchInput();
                screen.UpdateCharacterCreationMasterManager(1f, touch);
            }
            Assert.Null(confirmed);

            // DONE has slid in right of centre.
            touch.MultiTouchTapArray[0] = new Vector2(512 + 100, 384 + 70);
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);

            Assert.NotNull(confirmed);
            // hat6 is the seventh hat, index 6 among the hat pieces.
            Assert.Contains(new System.Collections.Generic.KeyValuePair<string, int>("hat", 6), confirmed.currentOutfit);
        }

        [Fact]
        public void AfterATypeChangeEachPieceSitsInTheFrameAndTakesATap()
        {
            Random rnd = new Random(6);
            // Root now has two children, hat and hair, which gives the panel its HAT and HAIR
            // buttons.
            SkeletonData skel = SkeletonCSVParser.ParseSkeletonData(CharacterTests.Csv("node,frames,default,child,child\nroot,1,0,hat,hair\nhat,1,0\nhair,1,0\n"), rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(CharacterTests.Csv(Costumes + "hair0,0,30,6,3,10,,,hair\nhair1,7,30,6,3,10,,,hair\nhair2,14,30,6,3,10,,,hair\n"), skel);
            Rectangle r = new Rectangle(0, 0, 4, 4);
            CustomisationDrawRectData.customisationScreenFrameDefault = new NinePieceFrameParams(r, r, r, r, r, r, r, r, r, 1f);
            CustomisationDrawRectData.customisationScreenButtonDefault = new NinePieceFrameParams(r, r, r, r, r, r, r, r, r, 1f);
            CustomisationDrawRectData.subPieceButtonMiddleScale = CustomisationDrawRectData.confirmCancelButtonsMiddleScale = new Vector2(10, 10);
            CharacterProfile profile = new CharacterProfile();
            // Only root is in the profile, so hair is first picked by the taps below.
            profile.AddToCurrentOutfit("root", 0);

            CustomisationScreenMasterManager screen = new CustomisationScreenMasterManager(new SpringFont(), profile, cos, skel, rnd);
            screen.vLocation = new Vector2(512, 384);
            TouchInput touch = new TouchInput();
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);
            // HAIR is the second button of the head's panel at the left, below HAT.
            touch.MultiTouchTapArray[0] = new Vector2(130, 234);
            screen.UpdateCharacterCreationMasterManager(0.1f, touch);

            System.Collections.Generic.List<int> tapped = new System.Collections.Generic.List<int>();
            // Subscribed after the type change; each OUTFIT_CHANGED carries the SelectablePiece
            // whose Index is recorded.
            CustomisationScreenMasterManager.eventManager.RegisterSubscriber((e, data) => { if (e == EventType.OUTFIT_CHANGED) tapped.Add(((SelectablePiece)data).Index); });
            for (int i = 0; i < 3; i++)
            {
                // The three hairs lie in a row across the frame's centre at the foot of the screen.
                touch.MultiTouchTapArray[0] = new Vector2(512 + (i - 1) * 150, 384 + 230);
                // No empty frames between taps, so each tap must be taken at once rather than
                // after a slide.
                screen.UpdateCharacterCreationMasterManager(0.1f, touch);
            }
            Assert.Equal(new[] { 0, 1, 2 }, tapped);
        }
    }
}
