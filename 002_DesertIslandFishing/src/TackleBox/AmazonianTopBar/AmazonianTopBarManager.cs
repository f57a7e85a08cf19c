/*
 * Builds the top bar from a background, a text logo and a gold display tied to the player. Each
 * frame only the gold display is updated. Drawing places the background at the given offset and
 * the logo and gold at that offset plus the background's location. Rotation re-lays out all three,
 * and BaseY goes by reference to the background, which may change it.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.TackleBox.AmazonianTopBar
{
    class AmazonianTopBarManager
    {
        AmaTBar_BG BG;
        AmaLogo textlogo;
        AmazonGold amagold;

        public AmazonianTopBarManager(Player player)
        {
            BG = new AmaTBar_BG();
            textlogo = new AmaLogo();
            amagold = new AmazonGold(player);
        }

        public void UpdateAmazonianTopBarManager(float DeltaTime, Player player)
        {
            amagold.UpdateAmazonGold(DeltaTime, player);
        }

        public void DrawTopBarManager( Vector2 Offset)
        {
            BG.DrawvAmaTBar_BG(Offset);
            textlogo.DrawAmaLogo(Offset + BG.vLocation); //Don't forget offsets!
            amagold.DrawAmazonGold(Offset + BG.vLocation);
        }

        public void SetPositionsOnRotate(ref float BaseY, Player player)
        {
            BG.SetPositionsOnRotate(ref BaseY);
            textlogo.SetPositionsOnRotate();
            amagold.SetPositionsOnRotate(player);
        }

    }
}
