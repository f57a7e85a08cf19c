/*
 * Builds the text summary shown after a round: each line is an uppercased localized label, mostly
 * with a number appended, wrapped in a ResultsLine. The constructor fills the lines in display
 * order, lays them out once, then recolours some of them. SetPositionsOnRoate stacks the lines
 * downward from y = 280. DrawResultsScreen draws every line at the caller's offset.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    class ResultsScreen
    {
        int ScoreLastRound;
        bool WasNewBest;

        long TotalFuckingScore;

        int PastBestestScores;


        ResultsLine[] resultsLines;


        public ResultsScreen(int _ScoreLastRound, bool _WasNewBest, long _TotalFuckingScore, int _PastBestestScores, int NextAwardTarget, Player player)
        {
            ScoreLastRound = _ScoreLastRound;
            WasNewBest = _WasNewBest;
            TotalFuckingScore = _TotalFuckingScore;
            PastBestestScores = _PastBestestScores;
            // Without a new best there are five lines: heading, round score, total, past best and
            // next award target. A new best drops the past-best line, so the array is replaced
            // with a four-slot one before any slot is filled.
            resultsLines = new ResultsLine[5];

            if (WasNewBest)
                resultsLines = new ResultsLine[4];

            int addposition = 0;
            if (WasNewBest)
                resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1431).ToUpper());
            else
                resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1432).ToUpper());

            addposition++;
            resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1433).ToUpper() + ": " + ScoreLastRound);
            addposition++;
            resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1434).ToUpper() + ": " + TotalFuckingScore);
            addposition++;

            if (!WasNewBest)
            {
                resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1435).ToUpper() + ": " + PastBestestScores);
                addposition++;
            }

            // addposition is 3 here after a new best and 4 without one, so the award target always
            // lands in the last slot.
            resultsLines[addposition] = new ResultsLine(SEngine.Localization.Localization.GetText(1436).ToUpper() + ": " + NextAwardTarget);              

            SetPositionsOnRoate();

            // Without a new best, the heading and the round-score line turn pink after layout.
            if (!WasNewBest)
            {
                resultsLines[0].SetAllColours(ColourData.CGA_Pink);
                resultsLines[1].SetAllColours(ColourData.CGA_Pink);
            }
        }

        public void UpdateResultsScreen()
        {
            
        }

        public void DrawResultsScreen(Vector2 Offset)
        {
            for (int i = 0; i < resultsLines.Length; i++)
            {
                resultsLines[i].DrawResultsLine(Offset);
            }
        }

        public void SetPositionsOnRoate()
        {
            // ypos is passed by reference, so any change one line makes to it decides where the
            // next line is placed.
            float ypos = 280;
            for (int i = 0; i < resultsLines.Length; i++)
            {
                resultsLines[i].SetPositionOnRotate(ref ypos);
            }
        }
      
    }
}
