/*
 * Screen shown at max level: it draws a game-complete title and body, plus a single button whose
 * click result is returned from the update step. SetPositionsOnRotate must run before drawing,
 * because that is where the text and button positions are set.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.LevelUp.AtMaxLevel
{
    class AtMaxLevelManager
    {
        GameCompleteTextHandler gamecompletemanager;
        MaxLevelButtons btns;
        public AtMaxLevelManager()
        {
            gamecompletemanager = new GameCompleteTextHandler();
            btns = new MaxLevelButtons();
        }

        public bool UpdateAtMaxLevelManager(Player player, float DeltaTime, Vector2 Offset)
        {
            // The DeltaTime parameter is not passed on; only the button's click result matters
            // here.
            return btns.UpdateMaxLevelButtons(player, Offset);
        }

        public void DrawAtMaxLevelManager(Vector2 Offset)
        {
            gamecompletemanager.DrawGameCompleteTextHandler(Offset);
            btns.DrawMaxLevelButtons(Offset);
        }

        public void SetPositionsOnRotate()
        {
            gamecompletemanager.SetPositionOnRotate();
            btns.SetPositionsOnRotate();
        }
    }
}
