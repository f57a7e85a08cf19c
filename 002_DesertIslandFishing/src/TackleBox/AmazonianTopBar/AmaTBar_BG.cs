/*
 * Solid-colour bar behind the top-bar items, drawn by stretching a single white pixel.
 * SetPositionsOnRotate sizes it from the device frame and pushes a shared running Y past it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.TackleBox.AmazonianTopBar
{
internal class AmaTBar_BG : GameObject
{
/// <summary>
/// Per-axis stretch factors for the one-pixel rectangle, so they give the bar's width and height in
/// pixels.
/// </summary>
private Vector2 VSCale;
public AmaTBar_BG()
{
DrawRect = Game1.WHitePixelRect;
SetAllColours(ColourData.AmazonianBlue); 
}
public void UpdateAmaTBar_BG(float DeltaTime)
{
}
public void DrawvAmaTBar_BG(Vector2 Offset)
{
Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
}
/// <summary>
/// BaseY is advanced by the bar's height so the caller can place the next element below the bar.
/// </summary>
public void SetPositionsOnRotate(ref float BaseY)
{
vLocation = new Vector2(MobileDeviceFrame.LeftSpace - 2, MobileDeviceFrame.TopSpace);
// Both components are overwritten just below, so these starting numbers never reach the draw.
VSCale = new Vector2(1024, 300);

VSCale.X = MobileDeviceFrame.WindowWidth + 3;
VSCale.Y = MobileDeviceFrame.TaskBarHeight;
if (Orientation.IsLandscape)
{
// The task bar height plus 80 in landscape, or plus 50 in portrait. For example, with a task bar
// height of 20 the bar is 100 high in landscape.
VSCale.Y += 80;
}
else
{
VSCale.Y += 50;
}

BaseY = BaseY + VSCale.Y;
}
}
}
