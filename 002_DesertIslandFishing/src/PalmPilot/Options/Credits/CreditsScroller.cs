/*
 * Declares a CreditsManager field beside the constructor, update, draw and rotate methods that the
 * other panels here also have; none of these methods contains any statements.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Options.Credits
{
    class CreditsScroller
    {
        CreditsManager credits;

        public CreditsScroller()
        {

        }

        public void UpdateCreditsScroller(float DeltaTime, Player player)
        {

        }


        public void DrawCreditsScroller()
        {

        }

        public void SetPositionsOnRotate()
        {
        }
    }
}
