/*
 * Draws one horizontal band of scrolling ocean for a given layer index. It picks the band's art
 * from the shared active ocean type and cross-fades to new art when that type changes. The
 * constructor maps the game's island flag onto
 * CurrentlyActiveWorldTypes.CurrentlyActive_OceanType, reads that value back, and fetches its
 * rectangle from OceanData. It also sets the z depth and advances the caller's Y. Each update
 * scrolls the piece left and wraps it with WorldOffsetDistanceTileDraw. A second GameObject shows
 * the new art while its alpha changes; once the alpha reaches its target, the base takes over the
 * new art.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.ScrolingWorldEnvData;
using SEngine;
using System.Xml.Serialization;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.Game.World.Ocean
{
class OceanPiece : GameObject
{

    /// <summary>
    /// Handles wrapping and tiling for both this piece and the blend object.
    /// </summary>
    WorldOffsetDistanceTileDraw worldoffsetdistancetiledraw;
    /// <summary>
    /// Overlay that carries the incoming ocean art during a transition. It is positioned and drawn
    /// only while TransitionIsActive is true.
    /// </summary>
    GameObject BelndingOceanObject;
    /// <summary>
    /// The type whose art the base currently shows. UpdateOceanPiece compares it with the shared
    /// active type to detect a change.
    /// </summary>
    OceanType Currentoceantype;
    int LayerIndex;
    bool TransitionIsActive;
    Texture2D texturetouseForBase;
    Texture2D texturetouseForBlend;
    /// <summary>
    /// Leftward scroll speed in units per second. It grows with layer index.
    /// </summary>
    float OceanSpeed;

    public OceanPiece(int _LayerIndex, int TotalLayers, ref float Yposition)
    {
        // Must run before the next line, because it writes the shared active ocean type that the
        // next line reads. An island with no match leaves that shared value as it was.
        SetOceanTypeBasedOnGameFlag(GameFlags.GetIslandName());
        Currentoceantype = DesertIslandFishing.ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType;
        // For example, layer 0 scrolls at 7, layer 5 at 7 + 20 = 27, and layer 14 at 63.
        OceanSpeed = 7 + _LayerIndex * 4;
        LayerIndex = _LayerIndex;
        BelndingOceanObject = new GameObject();
        // This copies scale before it is assigned two lines down; SetPositionsOnRotate below
        // gives the blend object the base's scale.
        BelndingOceanObject.scale = scale;
        BelndingOceanObject.vLocation.Y = Yposition;
        TransitionIsActive = false;
        // Only the base's rectangle is set here. The blend object gets a rectangle only once a
        // type change starts a transition.
        DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype,ref texturetouseForBase);
        // The Y advance below uses this plain pixel scale; SetPositionsOnRotate replaces it
        // afterwards.
        scale = SceneData.PixelScale;
        vLocation.Y = Yposition;
        worldoffsetdistancetiledraw = new WorldOffsetDistanceTileDraw();

        // Maps layer index linearly onto the ocean depth range. The fraction runs from 1 at layer
        // 0 down toward 0, then is scaled by (Max - Min) and shifted by Min. For example, layer 5
        // of 10 gives 0.5, the midpoint of the range.
        float fDepth = (1 - (float)LayerIndex / (float)TotalLayers);

        fDepth = fDepth * (WorldData.OceanMaxZDepth + -WorldData.OceanMinZDepth_IsNegativeValueOrZero);
        fDepth = fDepth + WorldData.OceanMinZDepth_IsNegativeValueOrZero;
        
        SetZDepth(fDepth);
        // Both objects share one depth, so the overlay sits at the same depth as the band it
        // covers.
        BelndingOceanObject.SetZDepth(fDepth);
      
        // Layers 0 to 9 push the next layer down by 10 scaled units, and later layers by 7. With a
        // scale of 2, that is 20 or 14.
        float yAdd = 10;
        if (_LayerIndex > 9)
        {
            yAdd = 7;
        }
        Yposition = Yposition + ( yAdd * scale);
        SetPositionsOnRotate();

    }
   
    /// <summary>
    /// Sets shared state that every ocean piece reads. Calling it from each piece's constructor is
    /// repeated but harmless, since all pieces write the same value.
    /// </summary>
    void SetOceanTypeBasedOnGameFlag(IslandName island)
    {
        if (island == IslandName.AntarticaIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType  = OceanType.AntarticSea;
        }
        else if (island == IslandName.CoralIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.CoralSea;
        }
        else if (island == IslandName.JurassangIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.Default_Blue;
        }
        else if (island == IslandName.SwampIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.SwampSea;
        }
        else if (island == IslandName.KiribatiIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.Kiribati;
        }
        else if (island == IslandName.VikingIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.VikingIsland;
        }
        else if (island == IslandName.TreasureIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.TreasureIsland;
        }
        else if (island == IslandName.EricsIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.EricsIsland;
        }
        else if (island == IslandName.WinnersIsland)
        {
            ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType = OceanType.WinnersIsland;
        }
        

    }
    public void UpdateOceanPiece(float DeltaTime)
    {
        // Moves left by speed times elapsed time. Wrapping is handled by the UpdatePosition call
        // further down.
        vLocation.X -= DeltaTime * OceanSpeed;

        // Fires on the first frame after any change. If the type changes again mid-transition, it
        // fires again and restarts the fade with the newer art.
        if (ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType != Currentoceantype)
        {
            TransitionIsActive = true;

            Currentoceantype = ScrolingWorldEnvData.CurrentlyActiveWorldTypes.CurrentlyActive_OceanType;
            // The incoming art goes into the blend object and texturetouseForBlend; the base keeps
            // the old art until the fade ends.
            BelndingOceanObject.DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype,ref texturetouseForBlend);
            BelndingOceanObject.SetAlpha(false, WorldData.DefaultBlendTime, 0, 1);

        }

        if (TransitionIsActive)
        {
            BelndingOceanObject.UpdateColours(DeltaTime);
            // Uses exact float equality, so the transition ends only when UpdateColours lands the
            // alpha exactly on fTargetAlpha.
            if (BelndingOceanObject.fAlpha == BelndingOceanObject.fTargetAlpha)
            {
                TransitionIsActive = false;
                // The base now shows the new art. Since TransitionIsActive is false, the overlay
                // stops being drawn in the same frame.
                DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype,ref texturetouseForBase);
                TransitionIsActive = false;
            }
        }
        worldoffsetdistancetiledraw.UpdatePositionForWorldOffsetDistanceTileDraw(this, true, false, true, false);
        if (TransitionIsActive)
        {
            // Copied after wrapping so the overlay lines up exactly with the base's final position
            // for this frame.
            BelndingOceanObject.vLocation = vLocation;
        }
    }

    public void DrawOceanPiece(SpriteBatch pointspritebatch)
    {
        // The base is always drawn; the blend object is drawn after it, and only during a
        // transition.
        worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, texturetouseForBase, this, true, false, 1);
        if (TransitionIsActive)
        {
            worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, texturetouseForBlend , BelndingOceanObject, true, false, 1);
        }
    }
    /// <summary>
    /// Recomputes scale for the current orientation and copies it to the blend object so both stay
    /// the same size.
    /// </summary>
    public void SetPositionsOnRotate()
    {
        if (Orientation.IsLandscape)
        {
            scale = SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }
        else
        {
            scale = SceneData.PixelScale * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y;
        }
        BelndingOceanObject.scale = scale;
        
    }

}
}
