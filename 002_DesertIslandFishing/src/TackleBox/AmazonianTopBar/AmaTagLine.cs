/*
 * Draws one line of text with a drop shadow, using the fish map colour when IsFishMap is true.
 * SetPositionsObRotate sets the scale and location and has to run before drawing: in landscape the
 * text sits 45 below the task bar height, scaled by ScreenRationReductionMultiplier.Y, and in
 * portrait 30 below, scaled by the portrait width multiplier.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.TackleBox.AmazonianTopBar
{
  class AmaTagLine : GameObject
  {
    string TagLine;
    public AmaTagLine(string Text, bool IsFishMap)
    {
      if (IsFishMap)
        this.SetAllColours(ColourData.FishMap_TextAndImageClr);

      this.TagLine = Text;
    }

    public void UpdateAmaTagLine()
    {

    }

    public void DrawAmaTagLine(Vector2 Offset)
    {
      TextFunctions.DrawTextWithDropShadow(this.TagLine, this.scale, this.vLocation + Offset, this.GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);
    }

    public void SetPositionsObRotate()
    {
      this.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);
      float YAdditional = 45f;
      if (Orientation.IsLandscape)
      {
        this.scale *= Sengine.ScreenRationReductionMultiplier.Y;  
      }
      else
      {
        YAdditional = 30f;
        this.scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
      }


      this.vLocation = new Vector2(30f, MobileDeviceFrame.TaskBarHeight + YAdditional);
    }
  }
}
