/*
 * Checks that a character's speech bubble takes the side asked for, and that an earlier bubble's
 * centring does not move a later one. Both tests set the static default bubble layout through
 * TextBoxWithAnchor.SetDefaultSpeechBubbleParams before any box is made, so neither relies on the
 * other having run first.
 */
using System;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Costumes;
using PixelCharacter.Speech;
using SEngine;
using TorlaVo.Components.PixelCharacter;
using Xunit;

namespace Tests.PixelCharacter
{
    public class SpeechTests
    {
        [Fact]
        public void ACharacterSaysALineInABubbleThatFollowsItsSide()
        {
            // The fixed seed makes the skeleton, the costume parse and the random character the
            // same on every run.
            Random rnd = new Random(4);
            SkeletonData skel = CharacterTests.Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(CharacterTests.Csv(CharacterTests.CostumeCsv), skel);
            Character c = CharacterGenerator.GetFullRandomCharacter(rnd, cos, skel, "root", 3f, false);
            TextBoxWithAnchor.SetDefaultSpeechBubbleParams(SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)));

            // Each SayThis is followed by one 0.1 s UpdateCharacter tick before the bubble's state
            // is asserted.
            c.SayThis(new SpringFont(), SpeechDirection.LeftOfCharacter, 1f, "Hi");
            c.UpdateCharacter(0.1f);

            Assert.True(c.IsSpeaking);
            Assert.True(c.personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft);

            // The same character speaks again, now to the right, and the bubble is expected to
            // stop pointing left.
            c.SayThis(new SpringFont(), SpeechDirection.RightOfCharacter, 1f, "Bye");
            c.UpdateCharacter(0.1f);
            Assert.False(c.personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft);

            // After the stop call with true, IsSpeaking is expected to be false.
            c.StopTalkingAndCloseTextBox(true);
            Assert.False(c.IsSpeaking);
        }

        [Fact]
        public void CentringOneBubbleLeavesTheNextBubbleOnItsSpeaker()
        {
            SpringFont font = new SpringFont();
            font.AddFontBase(new Tests.SEngineText.FontSet_Test());
            TextBoxWithAnchor.SetDefaultSpeechBubbleParams(SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)));
            TextBoxWithAnchor first = new TextBoxWithAnchor(font, new Vector2(400, 400), "Hello", true);
            first.SetSpeechBubbleDefaultParams(SpeechDirection.RightOfCharacter, true, 4f);
            // The first box is centred on its anchor, and the second box below must not pick this
            // up.
            first.SetAnchorToCentreOfTextBox(SpeechDirection.RightOfCharacter);

            TextBoxWithAnchor second = new TextBoxWithAnchor(font, new Vector2(400, 400), "Hello", true);
            second.SetSpeechBubbleDefaultParams(SpeechDirection.LeftOfCharacter, true, 4f);
            second.UseSpeechAnchorAsVLocation();

            // The left-pointing bubble sits just left of its speaker, so a tap near its right end hits it.
            SEngine.Input.TouchInput touch = new SEngine.Input.TouchInput();
            float height = second.textbox.paragraph.textframe.WidthAndHeight.Y;
            // The tap is at x = 400 + width - 40 and y = 400 - height / 2 - 28; for a 100 by 40
            // frame that is (460, 352).
            touch.MultiTouchTapArray[0] = new Vector2(400 + second.textbox.paragraph.textframe.WidthAndHeight.X - 40, 400 - height * 0.5f - 28);
            Assert.True(second.CheckTextBoxForTap(touch));
        }
    }
}
