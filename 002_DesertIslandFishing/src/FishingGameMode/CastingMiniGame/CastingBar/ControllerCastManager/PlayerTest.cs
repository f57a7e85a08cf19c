/*
 * Runs a cast-timing test screen for one player. In demo mode, EndShot sorts each swing's total
 * time into a fast/deep, medium or slow/shallow band, tints gameobj and shows a percentage.
 * Otherwise EndShot records the shot into ActiveTest, and startShot prompts a randomly chosen cast
 * type until each of the three types has been asked ten times; DoNewSet then blocks input and
 * builds the set's averages. UpdatePlayerTest runs each frame to grow the text and, while blocked,
 * waits for space or confirm to Reset and start again. DrawPlayerTest renders the prompt and, when
 * blocked, the averages.
 */
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager.Test;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class PlayerTest
    {
        /// <summary>
        /// Prompts given per cast type in the current set, indexed by the CurentTestType value cast
        /// to int; a slot stops being chosen once it reaches 10.
        /// </summary>
        int[] Cnts;
        string CurrentText;
        /// <summary>
        /// Cast type the player is being asked for; it is stored with each recorded shot.
        /// </summary>
        CurentTestType currenttest;
        /// <summary>
        /// While true, EndShot and startShot do nothing and UpdatePlayerTest waits for a confirm
        /// press.
        /// </summary>
        bool Blocked;
        /// <summary>
        /// Text size; it is set to 0 whenever the text changes and grown back to 8 in
        /// UpdatePlayerTest, so new text pops in.
        /// </summary>
        float TextScale;
        GameObject gameobj;
        /// <summary>
        /// Storage name shared by LoadPlayerTest and SavePlayerTest.
        /// </summary>
        static string FileName = "TestData";
        /// <summary>
        /// Completed result sets; the whole list is rewritten to storage each time one is added.
        /// </summary>
        List<PlayerTestResults> singleusertestresults_Archive;
        PlayerTestResults ActiveTest;

        LastSetAverages lastsetaverages;

        /// <summary>
        /// Chooses between grading shots on screen (true) and recording them as a test (false).
        /// </summary>
        bool IsDemoMode = true;

        public PlayerTest()
        {
            IsDemoMode = true;
            this.gameobj = new GameObject();
            
            singleusertestresults_Archive = new List<PlayerTestResults>();
            // In test mode this blocks and shows the start prompt; Cnts and ActiveTest are only
            // created later, by Reset, when the player confirms.
            DoNewSet();
        }

        private void Reset()
        {
            // Fresh counters for the three cast types.
            Cnts = new int[3];

            //add previous result to archive
            if (this.ActiveTest == null)
            {
                ActiveTest = new PlayerTestResults();
            }
            // A set is archived and saved only once it holds at least nine shots; a shorter set
            // stays active, and new shots keep appending to it.
            if (ActiveTest.tests.Count >= 9)
            {
                this.singleusertestresults_Archive.Add(ActiveTest);
                this.SavePlayerTest();
                this.ActiveTest = new PlayerTestResults();
            }
        }

        public void EndShot(float _BackSwingFullTime, float UpSwingTime, float _TotalSwingTime, float _BackSwingTimeWhenMoving, float UpSwingTimeWhenMoving)
        {
            if (Blocked == false)
            {
                // Band limits in seconds of total swing time: up to g1 scores 100%, g1 to g2 is
                // fast, g2 to s2 medium, s2 to s3 slow, and past s3 the slow score floors at 0.
                float g1 = 0.23f;
                float g2 = 0.35f;
                float s2 = 0.65f;
                float s3 = 0.95f;

                if (this.IsDemoMode)
                {
                    if (_TotalSwingTime < g2)
                    {
                        gameobj.SetAllColours(0.2f, 0.2f, 0.7f);

                        float percent = 0;
                        if (_TotalSwingTime <= g1) { percent = 100; }
                        else
                        {
                            // Falls linearly from 100 at g1 toward 67 just below g2; for 0.29 s,
                            // (0.29 - 0.23) / 0.12 * 33 = 16.5, so the text reads 83%.
                            percent = (_TotalSwingTime - g1) / (g2 - g1) * 33;
                            percent = (100 - percent);
                        }

                        System.Console.WriteLine("_TotalSwingTime" + _TotalSwingTime);

                        this.CurrentText = "fast: DEEP CAST - " + (int)percent + "%";
                    }
                    else if (_TotalSwingTime < s2)
                    {
                        // Runs from 66 at g2 down to 33 at s2; for 0.5 s, 0.15 / 0.3 * 33 = 16.5,
                        // so the text reads 49%.
                        float percent = (_TotalSwingTime - g2) / (s2 - g2) * 33;
                        percent = (66f - percent);
                        gameobj.SetAllColours(0.7f, 0.7f, 1f);
                        this.CurrentText = "MEDIUM CAST: " + (int)percent + "%";
                    }
                    else
                    {
                        // Runs from 33 at s2 down to 0 at s3; 0.8 s gives 16%, and anything past
                        // 0.95 s goes negative and is clamped below.
                        float percent = (_TotalSwingTime - s2) / (s3 - s2) * 33;
                        percent = 33 - percent;

                        gameobj.SetAllColours(0.7f, 1f, 0.7f);
                        if (percent < 0) percent = 0;
                        this.CurrentText = "slow - SHALLOW CAST: " + (int)percent + "%";
                    }
                    // Demo mode only shows the grade; nothing is recorded and no new prompt is
                    // chosen.
                    TextScale = 0;
                    return;
                }

                // Stores the shot under the type that was prompted, then picks the next prompt.
                this.ActiveTest.EndShot(_BackSwingFullTime, UpSwingTime, _TotalSwingTime, _BackSwingTimeWhenMoving, UpSwingTimeWhenMoving, this.currenttest);

                this.startShot();
            }
        }

        public void startShot()
        {
            if (Blocked == false && this.IsDemoMode == false)
            {

                // x counts the types still under ten prompts; when none are left, the set is
                // finished.
                int x = 0;
                for (int i = 0; i < Cnts.Length; i++)
                {
                    if (Cnts[i] < 10) { x++; }
                }

                if (x == 0)
                {
                    DoNewSet();
                    return;
                }

                // Picks the rand-th type still under ten: with Cnts = {10, 3, 7} and rand = 1,
                // index 0 is skipped, index 1 uses up rand, and index 2 is chosen.
                int rand = Game1.Rnd.Next(0, x);
                // OK stops the walk after the first match, so only one counter is bumped.
                bool OK = false;
                for (int i = 0; i < Cnts.Length; i++)
                {
                    if (OK == false && Cnts[i] < 10)
                    {
                        if (rand == 0)
                        {
                            OK = true;
                            currenttest = (CurentTestType)i;
                            Cnts[i]++;
                            SetText();
                        }
                        else
                        {
                            rand--;
                        }
                    }
                }


            }
        }

        private void SetText()
        {
            switch (currenttest)
            {
                case CurentTestType.Deep:
                    CurrentText = "PERFORM A DEEP CAST";

                    break;
                case CurentTestType.Mid:
                    CurrentText = "PERFORM A MID CAST";

                    break;
                case CurentTestType.Shallow:
                    CurrentText = "PERFORM A SHALLOW CAST";

                    break;
            }
            TextScale = 0;
        }

        private void DoNewSet()
        {
            if (this.IsDemoMode == false)
            {
                // Blocks shot handling until the player confirms; the averages of the set just
                // finished are built now for DrawPlayerTest.
                Blocked = true;
                CurrentText = "TEST COMPLETE - PRESS SPAE TO START A NEW TEST";
                if (ActiveTest != null)
                {
                    lastsetaverages = new LastSetAverages(this.ActiveTest);
                }
            }
        }

        public void UpdatePlayerTest(Player player, float DeltaTime)
        {
            if (TextScale < 8)
            {
                // Grows 30 units per second, capped at 8; at 60 frames per second that is 0.5 per
                // frame, so full size is reached in 16 frames.
                TextScale += DeltaTime * 30;
                if (TextScale > 8) { TextScale = 8; }
            }

            if (Blocked)
            {
                if (PC_KeyState.Spacebar_PressedThisFrame || player.inputmap.ConfirmPressed)
                {
                    // Blocked must be false before startShot, which otherwise returns at once.
                    Blocked = false;
                    Reset();
                    Blocked = false;
                    startShot();
                    // Clears the confirm flag after using it, so the same press is not read again
                    // here.
                    player.inputmap.ConfirmPressed = false;
                }
            }
        }
        public void DrawPlayerTest()
        {
            // Prompt or grade text, centred at (512, 200) in gameobj's colour at the current
            // TextScale.
            TextFunctions.DrawJustifiedText(CurrentText, TextScale, new Vector2(512, 200), this.gameobj.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            if (Blocked && this.lastsetaverages != null)
            {
                this.lastsetaverages.DrawLastSetAverag();
            }
        }

        private void LoadPlayerTest()
        {
            // Reads the layout SavePlayerTest writes: a count tagged "t", then that many result
            // sets; without a file, the archive is left as it is.
            if (Reader.DoesFileExist(FileName) == true)
            {
                Reader reader = new Reader(FileName);
                int count = 0;
                singleusertestresults_Archive = new List<PlayerTestResults>();
                reader.ReadInt("t", ref count);
                for (int i = 0; i < count; i++)
                {
                    PlayerTestResults next = new PlayerTestResults(reader);
                    singleusertestresults_Archive.Add(next);
                }
            }
        }

        private void SavePlayerTest()
        {
            // Writes the whole archive each time: the set count, then each set through SaveThis.
            Writer writer = new Writer(FileName);
            writer.WriteInt("t", this.singleusertestresults_Archive.Count);
            for (int i = 0; i < this.singleusertestresults_Archive.Count; i++)
            {
                this.singleusertestresults_Archive[i].SaveThis(writer);
            }
        }
    }
}
