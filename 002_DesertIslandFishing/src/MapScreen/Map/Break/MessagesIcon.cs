/*
 * Wraps one icon button, built for a player with the HeroSelect type, so a screen can update it,
 * draw it shifted by an offset and reposition it on rotation.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI.GameHUD;
namespace DesertIslandFishing.MapScreen.Map.Break
{
    class MessagesIcon : GameObject
    {
        IconButton iconbutton;
        Vector2 Position;
        public MessagesIcon(Player player)
        {
            iconbutton = new IconButton(IconButtonType.HeroSelect, OriginDirection.None, player, true);
        }

        public bool UpdateMessagesIcon(Vector2 Offset, float DeltaTime, Player player)
        {
            // Passes Offset alone, without Position, and returns the button's own result.
            return iconbutton.UpdateIconButton(player, DeltaTime, Offset);
        }


        public void DrawMessagesIcon(Vector2 Offset)
        {
            iconbutton.DrawIconButton(Position+Offset);
        }

        public void SetPositionsOnRotate()
        {
            
            // Resets to the origin on each rotation, so drawing lands at Offset alone.
            Position = new Vector2(0, 0);
            

            iconbutton.SetPositionsOnRotate();
        }

    }
}
