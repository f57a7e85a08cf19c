/*
 * Covers save files, CSV parsing, input and dragging. Writer and Reader round-trip every value
 * kind, skip absent keys, fall back to a backup, and put saves under the user's data folder;
 * CSVFileReader handles quoted and empty cells; NumberObfiscatorV1 keeps its value across save and
 * load and reads as zero after an edit; Player touch input turns mouse and touch into taps,
 * releases, drags and swipes, which SpringDrag_ZoneManager turns into a scroll offset. Tests that
 * touch disk point the static Reader.StorageFolder at a fresh temp folder.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.DragHandlers;
using SEngine.FileInOut;
using SEngine.Objects;
using SEngine.Player;
using Xunit;

namespace Tests.SEngineTests
{
    public class InputFilesMathsTests
    {
        /// <summary>
        /// A new Guid folder per call, so file tests never find files left by other tests or runs.
        /// </summary>
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sengine-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A mouse at x, y with only the left button pressed or released; the wheel and other
        /// buttons stay at rest.
        /// </summary>
        static MouseState Mouse(int x, int y, bool down)
        {
            return new MouseState(x, y, 0, down ? ButtonState.Pressed : ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
        }

        /// <summary>
        /// One touch, always with id 1, so successive calls read as the same finger moving.
        /// </summary>
        static TouchCollection Touch(TouchLocationState state, float x, float y)
        {
            return new TouchCollection(new[] { new TouchLocation(1, state, new Vector2(x, y)) });
        }

        [Fact]
        public void WriterThenReaderGivesBackEveryValueKind()
        {
            Reader.StorageFolder = TempFolder();
            DateTime when = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            Writer writer = new Writer("save.txt", true);
            writer.WriteInt("v", -42);
            writer.WriteBool("b", true);
            // A colon, a newline and a backslash, which a line-based key:value text must escape to
            // read back intact.
            writer.WriteString("s", "a:b\nc\\d");
            // 1 << 40 needs more than 32 bits, so an int path would lose it.
            writer.WriteLong("l", 1L << 40);
            // 0.1f has no exact decimal form; equality shows the written text reads back to the
            // same float.
            writer.WriteFloat("f", 0.1f);
            writer.WriteByte("y", 200);
            writer.WriteDateTime("d", when);
            writer.Close("user", false);

            Reader reader = new Reader("save.txt", true);
            int i = 0; bool b = false; string s = null; long l = 0; float f = 0; byte y = 0;
            Assert.Equal(Reader.ERROR_CODE.NO_ERROR, reader.ReadInt("v", ref i));
            reader.ReadBool("b", ref b);
            reader.ReadString("s", ref s);
            reader.ReadLong("l", ref l);
            reader.ReadFloat("f", ref f);
            reader.ReadByte("y", ref y);
            Assert.Equal((-42, true, "a:b\nc\\d", 1L << 40, 0.1f, (byte)200), (i, b, s, l, f, y));
            Assert.Equal(when, reader.ReadDateTime("d"));
        }

        [Fact]
        public void AMissingKeyLeavesTheValueAndThePlaceInTheFile()
        {
            Reader reader = new Reader();
            Writer writer = new Writer("unused", true);
            writer.WriteInt("t", 7);
            reader.FromString(writer.PrepareAndGetDataToWrite(64));

            int value = 3;
            // An absent key returns KEY_NOT_FOUND and leaves value at 3, and t can still be read
            // after it.
            Assert.Equal(Reader.ERROR_CODE.KEY_NOT_FOUND, reader.ReadInt("other", ref value));
            Assert.Equal(3, value);
            Assert.Equal(Reader.ERROR_CODE.NO_ERROR, reader.ReadInt("t", ref value));
            Assert.Equal(7, value);
            // A key read once is used up, so a second read of t finds nothing.
            Assert.Equal(Reader.ERROR_CODE.KEY_NOT_FOUND, reader.ReadInt("t", ref value));
        }

        [Fact]
        public void AMissingFileReadsNothingAndABackupStandsInForIt()
        {
            Reader.StorageFolder = TempFolder();
            Assert.False(Reader.DoesFileExist("none.txt"));
            int value = 5;
            // A Reader on an absent file acts as empty: the read gives KEY_NOT_FOUND and the value
            // stays 5.
            Assert.Equal(Reader.ERROR_CODE.KEY_NOT_FOUND, new Reader("none.txt", true).ReadInt("v", ref value));
            Assert.Equal(5, value);

            Writer first = new Writer("p.txt", true);
            first.WriteInt("v", 1);
            first.Close("user", false);
            // The second Close keeps the first save as a backup, which is why deleting p.txt still
            // leaves a value to read.
            Writer second = new Writer("p.txt", true);
            second.WriteInt("v", 2);
            second.Close("user", false);
            // With the main file gone the Reader takes the backup, so the older 1 comes back
            // rather than 2.
            File.Delete(Reader.GetPath("p.txt"));

            Assert.True(Reader.DoesFileExist(Reader.GetBackupFileName("p.txt")));
            new Reader("p.txt", true).ReadInt("v", ref value);
            Assert.Equal(1, value);
        }

        [Fact]
        public void SavesGoUnderTheUsersDataFolderAlsoBeforeItExists()
        {
            // HOME points at an empty temp folder and XDG_DATA_HOME is cleared, so the data folder
            // must come from HOME/.local/share, which does not exist yet.
            string home = TempFolder(), oldHome = Environment.GetEnvironmentVariable("HOME"), oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            // A fresh copy of the engine, as at a program's start (this one's folder is set by the tests).
            System.Runtime.Loader.AssemblyLoadContext start = new System.Runtime.Loader.AssemblyLoadContext("start", true);
            // Reflection is needed because the Reader type in the new context is a different type
            // from the one compiled here.
            string folder = (string)start.LoadFromAssemblyPath(typeof(Reader).Assembly.Location).GetType("SEngine.Reader").GetField("StorageFolder").GetValue(null);
            start.Unload();
            // Restored before asserting, so a failed assert still leaves HOME and XDG_DATA_HOME as
            // they were.
            Environment.SetEnvironmentVariable("HOME", oldHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);

            // The storage folder sits one level below HOME/.local/share, and that parent must have
            // been created.
            Assert.Equal(Path.Combine(home, ".local", "share"), Path.GetDirectoryName(folder));
            Assert.True(Directory.Exists(Path.GetDirectoryName(folder)));
        }

        [Fact]
        public void CsvCellsMayBeQuotedOrEmpty()
        {
            string folder = TempFolder();
            // Row 1 quotes a comma, a rect list and a note with doubled quotes and a bare LF
            // inside; row 2 is three empty cells; rows end in CRLF.
            File.WriteAllText(Path.Combine(folder, "Data.csv"), "Name,Rect,Note\r\n\"Cod, Atlantic\",\"1,2,3,4\",\"say \"\"hi\"\"\nthere\"\r\n,,\r\n");
            CSVFileReader.ContentFolder = folder;
            CSVFileReader csv = new CSVFileReader();
            csv.Read("Data.csv");

            // Three rows counting the header.
            Assert.Equal(3, csv.GetRowCount());
            Assert.Equal(3, csv.GetColumnCount());
            Assert.Equal("Cod, Atlantic", csv.GetCell(1, 0));
            // Doubled quotes become one and the newline inside quotes stays in the cell.
            Assert.Equal("say \"hi\"\nthere", csv.GetCell(1, 2));
            Assert.Equal(new Rectangle(1, 2, 3, 4), StringParser.GetStringToRectangle(csv.GetCell(1, 1)));
            Assert.Equal("", csv.GetCell(2, 1));
            // A cell outside the table reads as empty instead of throwing.
            Assert.Equal("", csv.GetCell(9, 9));
        }

        [Fact]
        public void ObfuscatedNumberKeepsItsValueAcrossSaveAndLoad()
        {
            Random rnd = new Random(1);
            NumberObfiscatorV1 number = new NumberObfiscatorV1(rnd);
            // The same rnd is passed to every call, the loaded instance included.
            number.ForceSetNewValue(rnd, 1234);
            Writer writer = new Writer("unused", true);
            number.SaveObfiscator(writer);
            string saved = writer.PrepareAndGetDataToWrite(256);
            Assert.DoesNotContain("1234", saved);

            Reader reader = new Reader();
            reader.FromString(saved);
            NumberObfiscatorV1 loaded = new NumberObfiscatorV1(rnd);
            loaded.LoadObfiscatorValuesFromFile(rnd, reader);
            Assert.Equal(1234, loaded.SmartGetValue(false, -1));
        }

        [Fact]
        public void AnEditedSaveLoadsTheNumberAsZero()
        {
            Random rnd = new Random(2);
            NumberObfiscatorV1 number = new NumberObfiscatorV1(rnd);
            number.ForceSetNewValue(rnd, 50);
            Writer writer = new Writer("unused", true);
            number.SaveObfiscator(writer);
            string[] lines = writer.PrepareAndGetDataToWrite(256).Split('\n');
            // The second line keeps its two character prefix while its number's lowest bit is
            // flipped, so it still parses but no longer matches the rest.
            lines[1] = "o:" + (int.Parse(lines[1].Substring(2)) ^ 1);

            Reader reader = new Reader();
            reader.FromString(string.Join("\n", lines));
            NumberObfiscatorV1 loaded = new NumberObfiscatorV1(rnd);
            loaded.LoadObfiscatorValuesFromFile(rnd, reader);
            // The edited save comes back as 0 through GetUnvallidatedValue.
            Assert.Equal(0, loaded.GetUnvallidatedValue());
        }

        [Fact]
        public void AMouseClickReachesTheGameAsATapThenARelease()
        {
            Player player = new Player(0, true, true);

            // With no touches and the left button down the click counts as a tap and a held touch
            // at the mouse point; a negative X marks an empty slot.
            player.touchinput.UpdateTouchInput(new TouchCollection(), Mouse(200, 150, true));
            Assert.Equal(new Vector2(200, 150), player.touchinput.MultiTouchTapArray[0]);
            Assert.Equal(new Vector2(200, 150), player.touchinput.MultiTouchTouchLocations[0]);
            Assert.True(player.touchinput.ReleaseTapArray[0].X < 0);

            // Letting go ends the touch and reports a release at the same point; a click that
            // never moved is no drag.
            player.touchinput.UpdateTouchInput(new TouchCollection(), Mouse(200, 150, false));
            Assert.True(player.touchinput.MultiTouchTapArray[0].X < 0);
            Assert.True(player.touchinput.MultiTouchTouchLocations[0].X < 0);
            Assert.Equal(new Vector2(200, 150), player.touchinput.ReleaseTapArray[0]);
            Assert.False(player.touchinput.DragActive);
        }

        [Fact]
        public void ATouchDragGivesDragVectorsAndASwipeUp()
        {
            Player player = new Player(0, true, true);

            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Pressed, 100, 300), Mouse(0, 0, false));
            // Moving 60 up, from 300 to 240, starts a drag; DragVectorThisFrame is the step since
            // the last frame.
            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Moved, 100, 240), Mouse(0, 0, false));
            Assert.True(player.touchinput.DragActive);
            Assert.Equal(new Vector2(0, -60), player.touchinput.DragVectorThisFrame);
            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Moved, 110, 200), Mouse(0, 0, false));
            // DragVector is the total from the press at (100, 300) to (110, 200).
            Assert.Equal(new Vector2(10, -100), player.touchinput.DragVector);
            Assert.False(player.touchinput.SwipeUp);

            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Released, 110, 200), Mouse(0, 0, false));
            // The release turns the drag, 100 up against 10 across, into a swipe up.
            Assert.True(player.touchinput.SwipeUp);
            Assert.False(player.touchinput.DragActive);
            Assert.True(player.touchinput.ReleaseTapArray[0].X < 0); // the release ending a swipe is no tap
        }

        [Fact]
        public void ADragInAZoneScrollsAndSpringsBackPastTheEnd()
        {
            Player player = new Player(0, true, true);
            SpringDrag_ZoneManager zone = new SpringDrag_ZoneManager(-500f, Vector2.Zero, new Vector2(1024, 768), true);

            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Pressed, 100, 300), Mouse(0, 0, false));
            zone.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Moved, 100, 250), Mouse(0, 0, false));
            zone.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            Assert.True(zone.IsDragging);
            // Dragging 50 up moves the offset to -50, one for one.
            Assert.Equal(-50f, zone.CurrentOffset.Y);

            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Moved, 100, 400), Mouse(0, 0, false));
            zone.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            // Dragging 150 down from -50 goes 100 past the 0 end, of which only 25 shows.
            Assert.Equal(25f, zone.CurrentOffset.Y);

            player.touchinput.UpdateTouchInput(Touch(TouchLocationState.Released, 100, 400), Mouse(0, 0, false));
            // Sixty updates after the release let the offset spring back from 25 to 0.
            for (int i = 0; i < 60; i++)
            {
                zone.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            }
            Assert.False(zone.IsDragging);
            Assert.Equal(0f, zone.CurrentOffset.Y);
        }
    }
}
