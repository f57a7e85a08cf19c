/*
 * Exercises pixel-piece trees and the components hung on them: CSV-driven keyframe animation,
 * walking, flight, speech, tinting and detaching. Most tests build a small PixonaPiece tree,
 * advance it with UpdatePixonaPiece and then read positions, offsets or colours. Animation tables
 * are written to temporary CSV files, because the controller reads them through CSVFileReader from
 * a path. Drawing needs the graphics device, so that test sits in the "Running game" collection
 * and does its work inside OnGameThread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.FileInOut;
using TorlaVo;
using TorlaVo.Components.Animation;
using TorlaVo.Components.PixelCharacter;
using TorlaVo.Components.PixelCharacter.Speech;
using TorlaVo.PixelCharacter;
using TorlaVo.PixelCharacter.Skeleton;
using Xunit;

namespace Tests.TorlaVo
{
    public class PixelCharacterComponentTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own player to pass
        /// to UpdatePixonaPiece.
        /// </summary>
        SEngine.Player.Player player = new SEngine.Player.Player(0, true, false);

        static CSVFileReader Csv(string text)
        {
            // A GUID file name keeps the temporary files of different calls from overwriting each
            // other.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllText(path, text);
            CSVFileReader reader = new CSVFileReader();
            reader.Read(path);
            return reader;
        }

        /// <summary>
        /// A controller over body whose pieces (comma-separated names, each a 4x4 rect at depth 0) hang as the
        /// skeleton's "piece,root" lines say, with one animation, "wave", moving arm 10 along X in one second.
        /// </summary>
        static PieceBasedAnimationController WaveController(PixonaPiece body, string pieces, string skeleton)
        {
            string pieceRows = "";
            // Each name in the comma list becomes its own piece row, so "arm,hand,finger" gives
            // three rows with the same rect, depth and origin.
            foreach (string piece in pieces.Split(',')) pieceRows += piece + ",\"0,0,4,4\",0,\"0,0\",0,\"0,0\"\n";
            PieceBasedAnimationController controller = new PieceBasedAnimationController();
            controller.Initialize(
                Csv("PieceName,DrawRect,Depth,OriginX10,Texture,DefaultPositionX10\n" + pieceRows),
                Csv("AnimationName,PieceName,Speed,PositionData,Loops,MovementData,EventData\nwave,arm,100,\"0,0,0,C/100,10,0,C/\",F,N,N\n"),
                Csv("Piece,Root\n" + skeleton + "\n"),
                ref body, new List<Texture2D> { null }, 1f);
            return controller;
        }

        [Fact]
        public void PiecesFollowTheirAnimationKeyframes()
        {
            PixonaPiece body = new PixonaPiece(1f, null);
            PieceBasedAnimationController controller = WaveController(body, "arm", "arm,");
            PixonaPiece arm = controller.GetPieceByName("arm", body);

            controller.StartAnimation("wave");
            // Half of the one-second wave has passed, so arm should be halfway along its 10-unit
            // move.
            body.UpdatePixonaPiece(0.5f, player, Vector2.Zero);

            // The expected 5 is scaled by the piece's own scale and compared to three decimal
            // places.
            Assert.Equal(5f * arm.GetScale(), arm.GetLocalOffset_ResetToZeroEveryFrame().X, 3);
            // At 0.5 s the non-looping wave is still running.
            Assert.False(controller.IsThisAnimationFinished("wave"));
        }

        [Fact]
        public void AChainListedChildFirstCarriesEachParentsOffsetDownToTheTip()
        {
            PixonaPiece body = new PixonaPiece(1f, null);
            // The skeleton lists each child before its parent (finger under hand, hand under arm,
            // arm at the root).
            PieceBasedAnimationController controller = WaveController(body, "arm,hand,finger", "finger,hand\nhand,arm\narm,");
            PixonaPiece finger = controller.GetPieceByName("finger", body);

            controller.StartAnimation("wave");
            body.UpdatePixonaPiece(0.5f, player, Vector2.Zero);

            // Only arm is animated, yet finger is expected to show the same 5-unit offset, carried
            // down from arm through hand.
            Assert.Equal(5f * finger.GetScale(), finger.GetLocalOffset_ResetToZeroEveryFrame().X, 3);
        }

        [Fact]
        public void APieceHangingStraightFromTheRootIsFoundByName()
        {
            PixonaPiece body = new PixonaPiece(1f, null);
            // Unlike the other tests, the parent column here names Root explicitly.
            PieceBasedAnimationController controller = WaveController(body, "arm", "arm,Root");

            // The lookup must return the very object that sits first among body's children.
            Assert.Same(body.pixonachildpieces[0], controller.GetPieceByName("arm", body));
        }

        [Fact]
        public void CentringOneBubbleLeavesTheNextBubbleOnItsSpeaker()
        {
            SpringFont font = new SpringFont();
            font.AddFontBase(new Tests.SEngineText.FontSet_Test());
            Pix_TextBoxWithAnchor.SetDefaultSpeechBubbleParams(SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)));
            // The first argument is null, and the font is given through the named springFont
            // argument.
            Pix_TextBoxWithAnchor first = new Pix_TextBoxWithAnchor(null, new Vector2(400, 400), "Hello", true, springFont: font);
            first.SetSpeechBubbleDefaultParams(Pix_SpeechDirection.On_RIGHTAbove, true, 4f);
            first.SetAnchorToCentreOfTextBox(Pix_SpeechDirection.On_RIGHTAbove);

            Pix_TextBoxWithAnchor second = new Pix_TextBoxWithAnchor(null, new Vector2(400, 400), "Hello", true, springFont: font);
            second.SetSpeechBubbleDefaultParams(Pix_SpeechDirection.On_LEFTAbove, true, 4f);
            second.UseSpeechAnchorAsVLocation();

            // The left-pointing bubble sits just left of its speaker, so a tap near its right end hits it.
            SEngine.Input.TouchInput touch = new SEngine.Input.TouchInput();
            float height = second.textbox.paragraph.textframe.WidthAndHeight.Y;
            // The tap point is worked out the same way: x = 400 + width - 40 and y = 400 - height
            // / 2 - 28.
            touch.MultiTouchTapArray[0] = new Vector2(400 + second.textbox.paragraph.textframe.WidthAndHeight.X - 40, 400 - height * 0.5f - 28);
            Assert.True(second.CheckTextBoxForTap(touch));
        }

        [Fact]
        public void AMovementControllerWalksThePieceOntoItsTarget()
        {
            PixonaPiece piece = new PixonaPiece(1f, null);
            Component_MovementController mover = new Component_MovementController();
            // The test expects this (10, 10) value to limit each axis to 10 units per second of
            // update.
            mover.SetUpMovementController(MovementType.Walk, new Vector2(10, 10));
            piece.AddComponent(mover);

            // The target is (15, -5). In the first 1 s tick, x can move only 10 while y reaches -5
            // within its limit, which gives (10, -5).
            mover.MoveToLocation(new Vector2(15, -5));
            piece.UpdatePixonaPiece(1f, player, Vector2.Zero);
            Assert.Equal(new Vector2(10, -5), piece.vLocation);
            // The second tick covers the remaining 5 on x and lands exactly on 15, with no
            // overshoot.
            piece.UpdatePixonaPiece(1f, player, Vector2.Zero);
            Assert.Equal(new Vector2(15, -5), piece.vLocation);
        }

        [Fact]
        public void ASimpleCharacterWalksToAPointAndFlies()
        {
            PixonaPiece piece;
            Component_PixelCharacter character = PixelCharacterGetter.CreateSimpleCharacter(out piece, new Rectangle(0, 0, 8, 8), 1f, null, 2, 100);
            // Flight is added with its draw origin raised by 10, using a seeded Random.
            character.AddFlight(new PC_FlightData { HeightToAddToDrawOrigin = 10 }, 1f, new Random(1));

            character.SetWalk(50);
            // There are at most ten 0.25 s ticks (2.5 s in all), and the loop stops early once the
            // target is reached.
            for (int i = 0; i < 10 && !character.HasCharacterReachedTargetLocation(); i++)
            {
                piece.UpdatePixonaPiece(0.25f, player, Vector2.Zero);
            }

            // The exact equality requires the walk to end on 50 rather than past it.
            Assert.Equal(50f, piece.vLocation.X);
            Assert.True(character.IsFlying());
            // While the character flies, its flight offset must have a negative Y.
            Assert.True(character.GetFlightOffset().Y < 0);
        }

        [Fact]
        public void TheFirstStopFinishesTheLineAndTheSecondClosesIt()
        {
            PixonaPiece piece;
            Component_PixelCharacter character = PixelCharacterGetter.CreateSimpleCharacter(out piece, new Rectangle(0, 0, 8, 8), 1f, null);
            // The static speech-bubble setup comes before SayThis, which reads it.
            Component_SpeechManager.SetUpSEngineSpeechBubble(SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16)), null, new SpringFont());

            character.SayThis("Hello there, how are you?", new SpringFont(), Pix_SpeechDirection.On_LEFTAbove);
            piece.UpdatePixonaPiece(0.01f, player, Vector2.Zero);

            // The first stop returns false, because it finishes the line and leaves the box open.
            // After one more tick, the second stop returns true, because it closes the box.
            Assert.False(character.StopSpeakingOrCloseTextBox(false));
            piece.UpdatePixonaPiece(0.01f, player, Vector2.Zero);
            Assert.True(character.StopSpeakingOrCloseTextBox(false));
        }

        [Fact]
        public void ATintReachesEveryPieceOfItsSet()
        {
            PixonaPiece root = new PixonaPiece(1f, null);
            PixonaPiece child = new PixonaPiece(1f, null);
            PixonaPiece other = new PixonaPiece(1f, null);
            child.TintSet = "skin";
            root.AddChildPixonaPiece(child);
            root.AddChildPixonaPiece(other);

            // The tint is set on the root, and the test expects it to reach only the pieces whose
            // TintSet matches "skin" after one update.
            root.SetTintForTintSet("skin", new Vector3(1f, 0.5f, 0f), 0f);
            root.UpdatePixonaPiece(0.1f, player, Vector2.Zero);

            Assert.Equal(new Vector3(1f, 0.5f, 0f), new Vector3(child.fRed, child.fGreen, child.fBlue));
            // other has no tint set, so it keeps its full-white (1, 1, 1) colour.
            Assert.Equal(Vector3.One, new Vector3(other.fRed, other.fGreen, other.fBlue));
        }

        [Fact]
        public void ADetachedPieceKeepsItsPlaceOnScreen()
        {
            PixonaPiece root = new PixonaPiece(1f, null);
            PixonaPiece child = new PixonaPiece(1f, null);
            // child's (2, 3) is relative to root at (5, 0).
            root.vLocation = new Vector2(5, 0);
            child.vLocation = new Vector2(2, 3);
            root.AddChildPixonaPiece(child);

            // With a zero offset, detaching must return the same child and leave root with no
            // children.
            Assert.Same(child, root.FindAndDetachPiece(child, Vector2.Zero));
            Assert.Empty(root.pixonachildpieces);
            // The detached child's location becomes root plus child, 5 + 2 and 0 + 3, which is (7,
            // 3), so it stays at the same screen point.
            Assert.Equal(new Vector2(7, 3), child.vLocation);
        }
    }

    /// <summary>
    /// Drawing needs a graphics device, and MonoGame keeps it to the thread of the one running game.
    /// </summary>
    [Collection("Running game")]
    public class SimpleCharacterDrawTests
    {
        /// <summary>
        /// xUnit supplies this fixture through the constructor, and every class in the "Running
        /// game" collection shares it.
        /// </summary>
        readonly Tests.DesertIslandFishing.RunningGame game;
        public SimpleCharacterDrawTests(Tests.DesertIslandFishing.RunningGame game) { this.game = game; }

        [Fact]
        public void ASimpleCharacterDrawsWithItsTextureRightAfterCreation()
        {
            game.OnGameThread(() =>
            {
                // The texture is made from the running game's graphics device inside the
                // game-thread callback.
                Texture2D sheet = new Texture2D(game.Game.GraphicsDevice, 8, 8);
                PixonaPiece piece;
                PixelCharacterGetter.CreateSimpleCharacter(out piece, new Rectangle(0, 0, 8, 8), 1f, sheet, 2);

                SpriteBatch batch = new SpriteBatch(game.Game.GraphicsDevice);
                // The draw call updates the depth counter by ref.
                int depth = 0;
                batch.Begin();
                piece.DrawPixonaPiece(Vector2.Zero, 1f, batch, ref depth);
                batch.End();
                // After a full Begin, Draw and End pass, the piece must still draw with the sheet
                // it was created with.
                Assert.Same(sheet, piece.DrawTexture);
            });
        }
    }
}
