/*
 * Declares a SEngine.GameObject subclass whose constructor and update, draw and rotation methods
 * have empty bodies, so calling them runs nothing here.
 */
using DesertIslandFishing.RadarGuide.HelpGuide;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class MoreHelpButton : SEngine.GameObject
    {
        public MoreHelpButton()
        {
        }

        public void UpdateMoreHelpButton()
        {
        }

        public void DrawMoreHelpButton()
        {
        }

        public void SetPositionsOnRotate()
        {
        }
    }
}
