/*
 * Thin wrapper that owns one OceanPiece and forwards update, draw and rotation calls to it. The
 * two wave methods have empty bodies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DesertIslandFishing.Game.World.Ocean
{
class OceanLayer
{
   public OceanPiece oceanpiece;
   

    /// <summary>
    /// YPos is passed by ref into OceanPiece, which moves it down past this layer. Building layers
    /// in index order with the same variable therefore stacks them vertically.
    /// </summary>
    public OceanLayer(int LayerIndex, ref float YPos,int TotalLayers )
    {
        oceanpiece = new OceanPiece(LayerIndex,TotalLayers, ref YPos);
    }
    public void UpdateOceanLayer(float DeltaTime)
    {
        oceanpiece.UpdateOceanPiece(DeltaTime);
    }
    public void DrawOceanLayer(SpriteBatch pointspritebatch)
    {
        oceanpiece.DrawOceanPiece(pointspritebatch);
    }
    public void SetUpForNewWave()
    {
    }
    public void DoNewWaveNow()
    {
    }
    public void SetPositionsOnRotate()
    {
        oceanpiece.SetPositionsOnRotate();

    }


}
}
