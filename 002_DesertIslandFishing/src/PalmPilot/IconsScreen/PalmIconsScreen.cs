/*
 * The PalmPilot home screen, made of a desktop background with an icon array drawn over it. Each
 * update re-lays out both after a rotation and lets the controller matrix act on the icon array.
 * It then returns the icon type pressed, or None.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot.IconsScreen
{
    class PalmIconsScreen
    {
        IconArray iconArray;
        DesktopBG desk;
        PalmHomControllerMatrix controlmatrix;
        public PalmIconsScreen(Player player)

        {
            // These GameFlags checks run before the IconArray is built.
            GameFlags.CanMicroGamesBeAccesed(player);
            GameFlags.CanCDPlayerBeAccessed(player);
            iconArray = new IconArray(player);
            desk = new DesktopBG(player);
            controlmatrix = new PalmHomControllerMatrix();
            SetPositionsOnRotate();
        }
        public GeneralUI.GameHUD.IconButtonType UpdtePalmIconsScreen(Vector2 Offset, float DeltaTime, Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
            { SetPositionsOnRotate(); }
            controlmatrix.UpdatePalmHomeControllerMatrix( DeltaTime,  player, iconArray);
            return iconArray.UpdateIconArray(Offset, player, DeltaTime);


        }
        public void DrawPalmIconsScreen(Vector2 Offset)
        {
            // The background is drawn first so the icons appear on top.
            desk.DrawDesktopBG(Offset);
            iconArray.DrawIconArray(Offset);
        }
        public void SetPositionsOnRotate()
        {
            desk.SetPositionsOnRotate();
            iconArray.SetPositionsOnRotate();
        }
    }
}
