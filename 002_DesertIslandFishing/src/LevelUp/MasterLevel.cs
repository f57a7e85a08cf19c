/*
 * An empty class: its constructor and its update, draw and rotate-layout methods do nothing.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.LevelUp
{
    class MasterLevel
    {
        public MasterLevel()
        {

        }
        public void UpdateMasterLevel()
        {

        }
        public void DrawMasterLevel()
        {

        }
        public void SetPositionsOnRotate()
        {

        }
    }
}
