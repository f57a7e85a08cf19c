/*
 * Wraps the messages icon shown for the active island on the map's break panel. It forwards update
 * and draw calls, turns an icon press into the GoToMessageView flag, and places the icon for each
 * orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.WorldRenderer;

namespace DesertIslandFishing.MapScreen.Map.Break
{
    class ActiveIslandCOllection
    {
        MessagesIcon messageicon;
        public ActiveIslandCOllection(Player player, WorldRenderer.Island.IslandName islandname)
        {

            messageicon = new MessagesIcon(player);

        }

        public void UpdateActiveIslandCOllection(ref bool GoToMessageView, Player player, float DeltaTime, Vector2 Offset)
        {
            // GoToMessageView is only ever set to true here, so the caller must reset it.
            if (messageicon.UpdateMessagesIcon(Offset, DeltaTime, player))
            {
                GoToMessageView = true;
            }
        }
        public void DrawActiveIslandCOllection(Vector2 Offset, float TopOfBar)
        {
            messageicon.DrawMessagesIcon(Offset);
        }
        public void SetPositionsOnRotate()
        {
            // Landscape puts the icon at (900, 500); both portrait branches use (700, 80) whatever
            // the width multiplier is.
            if (SEngine.Orientation.IsLandscape)
            {
                messageicon.vLocation = new Vector2(900, 500);

            }
            else
                if (SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant !=1)
                {
                    messageicon.vLocation = new Vector2(700, 80);
                }
                else
                {
                    messageicon.vLocation = new Vector2(700, 80);
                }

            // The icon's own layout runs after its location has been assigned.
            messageicon.SetPositionsOnRotate();
        }
    }
}
