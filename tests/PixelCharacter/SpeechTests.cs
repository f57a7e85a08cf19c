/*
 * Checks that a character's speech bubble points toward the side it was told to speak from, that
 * it switches when a new line is said, and that closing the text box ends speaking. The default
 * bubble layout is set through a static, so it holds for any character made later in the run.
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
            Random rnd = new Random(4);
            SkeletonData skel = CharacterTests.Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(CharacterTests.Csv(CharacterTests.CostumeCsv), skel);
            Character c = CharacterGenerator.GetFullRandomCharacter(rnd, cos, skel, "root", 3f, false);
            TextBoxWithAnchor.SetDefaultSpeechBubbleParams(SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)));

            c.SayThis(new SpringFont(), SpeechDirection.LeftOfCharacter, 1f, "Hi");
            // Each SayThis is followed by an update before IsSpeaking and the bubble's side are
            // read.
            c.UpdateCharacter(0.1f);

            Assert.True(c.IsSpeaking);
            Assert.True(c.personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft);

            // Saying a new line while still speaking replaces the old one and turns the bubble to
            // the right.
            c.SayThis(new SpringFont(), SpeechDirection.RightOfCharacter, 1f, "Bye");
            c.UpdateCharacter(0.1f);
            Assert.False(c.personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft);

            c.StopTalkingAndCloseTextBox(true);
            Assert.False(c.IsSpeaking);
        }
    }
}
