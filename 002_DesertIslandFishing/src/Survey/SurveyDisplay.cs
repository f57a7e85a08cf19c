/*
 * Declares an empty survey display class with only a parameterless constructor.
 */
using DesertIslandFishing.GeneralUI;
using Microsoft.Xna.Framework;
using SEngine.Lerp;
using SEngine;


namespace DesertIslandFishing.Survey
{
    class SurveyDisplay
    {
        public SurveyDisplay()
        {
        }
    }




}
