/*
 * One green, localized button for the max-level screen, reporting a click at a fixed position. Its
 * position is zero until SetPositionsOnRotate runs.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.LevelUp.AtMaxLevel
{
    class MaxLevelButtons
    {
        GeneralUI.SimpleButton button;

        Vector2 pos;

        public MaxLevelButtons()
        {
            button = new GeneralUI.SimpleButton(SEngine.Localization.Localization.GetText(1326));
            button.SetGreen();
            
        }

        public bool UpdateMaxLevelButtons(Player player, Vector2 Offset)
        {
            // The result is the button's click state at Offset + pos.
            return button.UpdateSimpleButton(player, Offset + pos, true);
        }

        public void DrawMaxLevelButtons(Vector2 Offset)
        {
            button.DrawSimpleButton(Offset + pos);
        }

        public void SetPositionsOnRotate()
        {
            // Fixed position: the button sits at (512, 600) relative to the caller's offset.
            pos = new Vector2(512f, 600f);
            button.SetPositionsOnRotate(1f);
        }
    }

}
