/*
 * Holds a public Active flag for the controller version of the cast reminder; its constructor and
 * its Reset, update, draw and rotation methods have empty bodies and change no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.CastReminder.ControllerVersion
{
    class ContManager
    {
        public bool Active;

        public ContManager()
        {

        }

        public void Reset()
        {

        }

        public void UpdateContManager(float DeltaTime)
        {

        }

        public void DrawContManager()
        {

        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
