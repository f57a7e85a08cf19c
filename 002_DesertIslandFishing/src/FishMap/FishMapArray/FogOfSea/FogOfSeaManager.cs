/*
 * Draws the fog that covers the depth map below the deepest depth reached: a solid fill, a
 * gradient strip at its top and a FogIcon. SetPositionsOnRotate has to run before drawing, since
 * it sets the fill size, the fog's Y from the starting depth and the zoom, and the offset that
 * puts the fill below the gradient. GetYPos gives the top of that solid fill.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;
namespace DesertIslandFishing.FishMap.FishMapArray.FogOfSea
{
  class FogOfSeaManager : GameObject
  {
    Vector2 VScale;
    FogIcon fogicon;
    int DepthStart;

    GameObject DropOutGradient;
    Vector2 DropOutVScale;

    Vector2 ExtraOffsetForDrawingSolids;

    public FogOfSeaManager(int MaxDeptReached, int MaxLineLength, Player player)
    {
      this.DrawRect = Game1.WHitePixelRect;
      this.SetAllColours(ColourData.FishMap_BannerDark);
      this.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
      // The icon is told whether the depth reached equals the line length.
      fogicon = new FogIcon(MaxDeptReached == MaxLineLength, MaxDeptReached, player);
      this.DepthStart = MaxDeptReached;

      this.DropOutGradient = new GameObject();
      this.DropOutGradient.DrawRect = new Rectangle(343,0,1,32);
      this.DropOutGradient.SetAllColours(0,.1f,.2f);
      this.DropOutGradient.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

      // This replaces the colour set above, so the fill ends up with the same colour as the
      // gradient.
      this.SetAllColours(0, .1f, .2f);
    }

    public void UpdateFogOfSeaManager()
    {


    }

    public void DrawFogOfSeaManager(Vector2 Offset, float ScaleMultiplier)
    {
      Vector2 OldLoc = this.vLocation;
      // Only Y is scaled for drawing, and vLocation is restored once the three parts are drawn.
      this.vLocation = new Vector2(this.vLocation.X, this.vLocation.Y * ScaleMultiplier);

      this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.ExtraOffsetForDrawingSolids, this.VScale);
      this.DropOutGradient.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation, this.DropOutVScale);
      this.fogicon.DrawFogIcon(Offset + vLocation + this.ExtraOffsetForDrawingSolids);
      this.vLocation = OldLoc;
    }

    public void SetPositionsOnRotate( float ZoomMultiplier)
    {
      this.VScale = new Vector2(MobileDeviceFrame.WindowWidth + 4, 768f);
      this.vLocation = new Vector2(512f, DepthStart * FishMapArrayManager.DistanceBetweenEachEntry * FishMapArrayManager.GetGapMultipleirBetweenEachEntry() * ZoomMultiplier);
      // An origin X of .5 centres the fill on X 512.
      this.DrawOrigin.X = .5f;

      this.fogicon.SetPositionsOnRotate();
      this.DropOutVScale.X = this.VScale.X;
      this.DropOutVScale.Y = 3;

      // The fill starts at the gradient's height times its vertical scale, less 2, so the two
      // overlap: 32 * 3 = 96, minus 2 gives 94.
      this.ExtraOffsetForDrawingSolids.Y = this.DropOutVScale.Y * this.DropOutGradient.DrawRect.Height;
      this.ExtraOffsetForDrawingSolids.Y -= 2;
    }

    public float GetYPos()
    {
      return this.vLocation.Y + this.ExtraOffsetForDrawingSolids.Y;
    }
  }
      
}
