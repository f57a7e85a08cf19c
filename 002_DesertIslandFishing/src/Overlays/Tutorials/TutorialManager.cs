/*
 * Declares a tutorial manager whose constructor and update method have empty bodies and do
 * nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Overlays.Tutorials
{
    class TutorialManager
    {
        public TutorialManager()
        {
        }
        public void UpdateTutorialManager()
        {
        }

    }
}
