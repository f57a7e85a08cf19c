/*
 * Parses a text spec into a start value, an end value and a number of levels, then maps a level
 * linearly between start and end.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace DesertIslandFishing.Rods
{
    class LevelUpEntry
    {
        public int StartValue, EndValue;
        int Levels;
        /// <summary>
        /// Digits build up until a terminator assigns them: '!' sets StartValue, '*' sets EndValue
        /// and '#' sets Levels. Spaces are skipped. For example, "10! 50* 4#" gives 10, 50 and 4.
        /// Digits with no terminator after them are dropped. An empty or non-numeric run before a
        /// terminator makes Convert.ToInt32 throw.
        /// </summary>
        public LevelUpEntry(string Data)
        {
            string getTmp = "";
            for (int i = 0; i < Data.Length; i++)
            {
                if (Data[i] == '!')
                {
                    StartValue = Convert.ToInt32(getTmp);
                    getTmp = "";
                }
                else if (Data[i] == '*')
                {
                    EndValue = Convert.ToInt32(getTmp);
                    getTmp = "";
                }
                else if (Data[i] == '#')
                {
                    Levels = Convert.ToInt32(getTmp);
                    getTmp = "";
                }
                else if (Data[i] != ' ')
                {

                    getTmp += Data[i].ToString();
                }
            }
        }
        public int GetMaxLevel()
        {
            return Levels;
        }

        public int GetMaxValue()
        {
            return EndValue;
        }

        public int GetMinValue()
        {
            return StartValue;
        }

        /// <summary>
        /// Step is (End − Start) / Levels, and the result is Start + step × Level, truncated to
        /// int. With 10, 50 and 4 levels, level 2 gives 30. Level is not clamped, so level 6 gives
        /// 70. With Levels of 0 or less, every level returns StartValue.
        /// </summary>
        public int GetValue(int Level)
        {
            float _FinalValue_ = EndValue - StartValue;

            if (Levels > 0)
            {
                _FinalValue_ /= Levels;
            }
            else
            {
                _FinalValue_ = 0;
            }

            return (int)(StartValue + (_FinalValue_ * (Level)));
        }
    }
}
