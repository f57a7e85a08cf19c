/*
 * Shows a tutorial prompt and waits for a confirm press or a tap to dismiss it.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace DesertIslandFishing.Tutorials.Individual
{
    class TapWhenHookAlligns
    {
        TutorialRenderer renderer;
        Vector2 Position;
        float Timer;
        internal static bool WasTooLate;
        public TapWhenHookAlligns()
        {
            // WasTooLate is static and is read only here, so it picks the text when the prompt is
            // built.
            string TxtTUse = Localization.GetText(2052).ToUpper();
            if (WasTooLate)
            {
                TxtTUse = Localization.GetText(2053).ToUpper();
            }
            renderer = new TutorialRenderer(TxtTUse, true);
        }

        public bool UpdateTapWhenHookAlligns(Player player, float DeltaTime)
        {
            renderer.UpdateTutorialRenderer(DeltaTime);
            Timer += DeltaTime;
            // Input in the first 0.6 s is ignored; after that, the first press completes the text
            // and a later one returns true. A first touch with negative X means no tap.
            if (Timer > 0.6f)
            {
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        return true;
                    }
                }
            }
            // Input is cleared on every frame that does not return true, including frames where a
            // press was used to complete the text.
            player.inputmap.ClearAllInput(player);
            return false;
        }
        public void DrawTapWhenHookAlligns()
        {
            renderer.DrawTutorialRenderer(Position);
        }
        public void SetPositionsOnRotate()
        {
            if (SEngine.Orientation.IsLandscape)
            {
                Position = new Vector2(512, 200);
            }
            else
            {
                Position = new Vector2(250 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 130);
            }

            renderer.SetPositionsOnRotate();


        }
    }
}
