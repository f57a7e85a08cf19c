/*
 * Runs one cutscene of four events against a generated character: spawn and walk in, walk on, pan
 * the camera, then a line of dialogue. The camera and world origin are global, so the class sits
 * in a non-parallel collection and the finally block puts the camera back where it started.
 * UpdateCutscene returns false while the cutscene runs and true once a tap dismisses the last
 * line.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Costumes;
using PixelCharacter.Cutscenes;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Camera;
using SEngine.Input;
using TorlaVo.Components.PixelCharacter;
using Xunit;

namespace Tests.PixelCharacter
{
    /// <summary>
    /// The camera is global: this runs apart from other tests.
    /// </summary>
    [CollectionDefinition("Camera", DisableParallelization = true)]
    public class CameraCollection
    {
    }

    [Collection("Camera")]
    public class CutsceneTests
    {
        [Fact]
        public void ACutsceneSpawnsMovesPansAndTalksUntilTheLineIsTappedAway()
        {
            Random rnd = new Random(7);
            SkeletonData skel = CharacterTests.Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(CharacterTests.Csv(CharacterTests.CostumeCsv), skel);
            Character c = CharacterGenerator.GetFullRandomCharacter(rnd, cos, skel, "root", 3f, false);
            // Saved so the pan target is relative to the start and the same point can be restored
            // afterwards.
            Vector3 camera = Sengine.WorldOriginandScale;
            try
            {
                List<BaseEvent> events = new List<BaseEvent>
                {
                    new SpawnCharacterEvent(c, new Vector2(0, 100), new Vector2(50, 100), 25, rnd, false, false),
                    new MoveSpawnedCharacterEvent(c, new Vector2(100, 100), 25, false, false),
                    new CameraEvent(camera, camera + new Vector3(200, 0, 0), 100f, false),
                    new DialogueEvent(new SpringFont(), c, SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)),
                        "Hello", false, 1f, SpeechDirection.RightOfCharacter),
                };
                Cutscene cutscene = new Cutscene(new CutsceneStage(false), new CutsceneCueSheet(events));
                TouchInput touch = new TouchInput();
                cutscene.StartCutscene();

                // Four 1 s frames are enough for the spawn, the move and the pan to finish and for
                // the dialogue to start.
                for (int frame = 0; frame < 4; frame++)
                {
                    Assert.False(cutscene.UpdateCutscene(1f, touch));
                    // The pan is applied by the camera manager, so it is stepped here next to the
                    // cutscene.
                    CameraManager.UpdateCamera(1f);
                }
                Assert.Equal(new Vector2(100, 100), c.vLocation);
                Assert.Equal(camera + new Vector3(200, 0, 0), Sengine.WorldOriginandScale);
                // The dialogue is the fourth event in the list.
                Assert.True(events[3].eventData.startEvent);

                // Without a tap the line stays up; the tap on the next frame ends the cutscene.
                Assert.False(cutscene.UpdateCutscene(1f, touch));
                touch.MultiTouchTapArray[0] = new Vector2(10, 10);
                Assert.True(cutscene.UpdateCutscene(1f, touch));
            }
            finally
            {
                CameraManager.HardSetCameraPosition(camera);
            }
        }
    }
}
