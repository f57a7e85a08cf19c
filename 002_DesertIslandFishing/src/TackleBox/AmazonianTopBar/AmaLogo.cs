/*
 * Top-bar logo: a localized heading drawn with a drop shadow, plus an AmaTagLine drawn with the
 * same offset. SetPositionsOnRotate must run before drawing, because it sets both the scale and
 * the position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
namespace DesertIslandFishing.TackleBox.AmazonianTopBar
{
internal class AmaLogo : SEngine.GameObject
{
private string LogoOne;
private AmaTagLine amatagline;

/// <summary>
/// Both strings are read from Localization once here and kept, so later draws reuse them.
/// </summary>
public AmaLogo()
{
LogoOne = Localization.GetText(Localization.BottomCorner.One);
amatagline = new AmaTagLine(Localization.GetText(Localization.BottomCorner.Two), false);
}
public void UpdateAmaLogo(float DeltaTime)
{
}
public void DrawAmaLogo(Vector2 Offset)
{
TextFunctions.DrawTextWithDropShadow(LogoOne, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
amatagline.DrawAmaTagLine(Offset);
}
public void SetPositionsOnRotate()
{
// Starts from a base scale of 4 matched to the rotation; landscape then shrinks it further below.
scale = OrientationMath.GetScaleToMatchRotation(4f, false);

float yOffset = 12;
if (Orientation.IsLandscape)
{
// In landscape, the 12-unit gap below the task bar shrinks by the same vertical factor as the
// scale.
yOffset = yOffset * Sengine.ScreenRationReductionMultiplier.Y;
scale = scale * Sengine.ScreenRationReductionMultiplier.Y;
}
else
{
// In portrait, the gap is 3 units scaled by the portrait width factor instead.
yOffset = 3;
yOffset =  yOffset *  Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
}
vLocation = new Vector2(30,DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + yOffset);

// Keeps the tagline in step with the logo on every rotation.
amatagline.SetPositionsObRotate();
}

}
}
