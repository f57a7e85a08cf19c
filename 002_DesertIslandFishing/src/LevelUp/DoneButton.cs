/*
 * Drives a "done" button on the level-up screen. The button slides off to X = 600 while points are
 * left to spend and slides back to 0 once they are all spent. It reports a press only when it has
 * fully arrived and no points remain.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI;
using SEngine;

namespace DesertIslandFishing.LevelUp
{
    class DoneButton
    {
        LerpHandler_Float lerper;
        SimpleButton simplebutton;
        Vector2 Location;

        public DoneButton()
        {
            simplebutton = new SimpleButton(SEngine.Localization.Localization.GetText(1453));
            simplebutton.SetGreen();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 600, 600, 3, false);
        }

        public bool UpdateDoneButton(Vector2 Offset, Player player, float DeltaTime, bool HasPointsLeftToSpend)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // The lerp is retargeted only when the needed target changes, so a slide already in
            // progress is not restarted every frame. The button stays unpressable until Value
            // reaches exactly 0.
            if (HasPointsLeftToSpend == true && lerper.TargetValue == 0)
            {
                lerper.SetLerp(false, 0, 600, 3, false);
            }
            else if (HasPointsLeftToSpend == false && lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, 0, 0, 3, false);
            }

            if (lerper.Value == 0)
            {
                if (HasPointsLeftToSpend == false)
                {
                    return simplebutton.UpdateSimpleButton(player, Offset + Location, true);
                }
            }

            return false;
        }


        public void DrawDoneButton(Vector2 Offset, Vector2 BasePosition)
        {
            simplebutton.DrawSimpleButton((new Vector2(lerper.Value, BasePosition.Y) + Offset) + Location);
        }

        public void SetPositionsOnRotate()
        {
            simplebutton.SetPositionsOnRotate(1);
            Location = new Vector2(860, 20);

            if (Orientation.IsLandscape == false)
            {
                Location.Y = 13;
                Location.X = 1024 - (200 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            }
        }

    }
}
