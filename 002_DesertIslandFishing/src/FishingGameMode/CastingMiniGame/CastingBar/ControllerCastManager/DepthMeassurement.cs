/*
 * Grades a cast from its total swing time into a Deep, Mid or Shallow type and a score from 0 to
 * 100 in Calc. Shorter swings give deeper types and higher scores. Each band maps linearly onto a
 * 33-point slice of the score.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class DepthMeassurement
    {

        public CurentTestType casttype;
        public float Calc;

        public void DoCast(float _BackSwingFullTime, float UpSwingTime, float _TotalSwingTime, float _BackSwingTimeWhenMoving, float UpSwingTimeWhenMoving)
        {
            
            //SHORT; 0.23 AND under
            //MID: 0.35 AND UNDER
            //FAR: 0.65 AND UNDER
            //ALL: 0.95 AND UNDER



            float Lowvalue = 0.23f;
            float MidValue = 0.35f;
            float HighValue = 0.65f;
            float VeryHigh = 0.95f;

            // Swings under 0.35 s are Deep and score from 100 down to about 67. For example, 0.29
            // gives (0.06 / 0.12) × 33 = 16.5, so Calc is 83.5.
            if (_TotalSwingTime < MidValue)
            {

                casttype = CurentTestType.Deep;

                if (_TotalSwingTime <= Lowvalue)
                {
                    Calc = 100f;
                    return;
                }

                Calc = (_TotalSwingTime - Lowvalue) / (MidValue - Lowvalue);
                Calc *= 33f;
                Calc = 100f - Calc;

                return;

            }


            // A swing from 0.35 s up to 0.65 s is Mid and scores from 66 down toward 33. For
            // example, 0.5 gives (0.15 / 0.3) × 33 = 16.5, so Calc is 49.5.
            if(_TotalSwingTime < HighValue)
            {
                casttype = CurentTestType.Mid;

                Calc = (_TotalSwingTime - MidValue) / (HighValue - MidValue);
                Calc *= 33f;
                Calc = 66f - Calc;

                return;

            }

            // A swing of 0.65 s or more is Shallow and scores from 33 downward. The score passes
            // zero at 0.95 s, so the clamp matters: 1.1 gives 33 − 49.5 = −16.5, which becomes 0.
            casttype = CurentTestType.Shallow;
            Calc = (_TotalSwingTime - HighValue) / (VeryHigh - HighValue);
            Calc *= 33f;
            Calc = 33f - Calc;

            if (Calc < 0)
            {
                Calc = 0;
            }

        }

    }
}
