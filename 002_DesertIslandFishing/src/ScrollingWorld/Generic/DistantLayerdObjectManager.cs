using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    class DistantLayerdObjectManager
    {
        //return NEXT spawn point
        //sets vLocation of a newObject in screen (non-zdepth-translated) coords:
        //	X = 0 + object_width + amount of screen which is scrolling (so object starts just offscreen to the right)
        //	Y = IslandSpawnHeight
        static internal void SetNewObjectAtDistance(GameObject newObjectToSetUp, ref float NextSpawnPoint, Rectangle DrawRectForThisPiece, float ZDepthForNewPiece, float SpawnGapMin, float SpawnGapMax, float HorizonHeight, bool UseMendedTilingMethod_ToGetOverWTFYouWroteBefore = false)
        {
            // Only the mended branch is used by WorldPieceBase.SetUpNewPiece, which always passes
            // true; the default false keeps the older placement for any caller that omits the
            // flag.
            if (UseMendedTilingMethod_ToGetOverWTFYouWroteBefore == false)
            {
                newObjectToSetUp.SetZDepth(ZDepthForNewPiece);
                // The old path throws away the previous spawn point and restarts from the world
                // origin, so the gaps between pieces do not build up.
                NextSpawnPoint = Sengine.WorldOriginandScale.X;

                newObjectToSetUp.DrawRect = DrawRectForThisPiece;
                // The origin sits at the bottom-right corner, so vLocation marks the right edge
                // standing on the horizon.
                newObjectToSetUp.DrawOrigin = new Vector2(newObjectToSetUp.DrawRect.Width, newObjectToSetUp.DrawRect.Height);
                newObjectToSetUp.bActive = true;

                float Double_CurrentWidthOfThisObject = RenderMath.GetThisObjectWidthAsZDepth(newObjectToSetUp.DrawRect.Width * newObjectToSetUp.scale, newObjectToSetUp.GetZDepth());
                // The random gap is scaled by the depth-adjusted width, e.g. width 200 with gaps
                // 1..2 gives 200 to 399. Random.Next throws if the min works out larger than the
                // max.
                NextSpawnPoint += Game1.Rnd.Next((int)(Double_CurrentWidthOfThisObject * SpawnGapMin), (int)(Double_CurrentWidthOfThisObject * SpawnGapMax));

                newObjectToSetUp.vLocation = new Vector2(
                    Sengine.WorldOriginandScale.X + Double_CurrentWidthOfThisObject + ((Sengine.ReferenceScreenRes.X * 0.5f) * (1.0f / newObjectToSetUp.ZDepth_Inverted) / Sengine.WorldOriginandScale.Z),
                    WorldLayerManager.HorizonHeight);
            }
            else
            {
                // SetZDepth comes before the width is measured, so the spawn point is stored first
                // and put back straight after.
                float fOldDepth_NextSpawnPoint = NextSpawnPoint;
                newObjectToSetUp.SetZDepth(ZDepthForNewPiece);
               
                NextSpawnPoint = fOldDepth_NextSpawnPoint;

                newObjectToSetUp.DrawRect = DrawRectForThisPiece;
                newObjectToSetUp.bActive = true;

                float Double_CurrentWidthOfThisObject = RenderMath.GetThisObjectWidthAsZDepth((newObjectToSetUp.DrawRect.Width) * newObjectToSetUp.scale, newObjectToSetUp.GetZDepth());
                // Pieces in this path sit end to end before the gap is added, so the next one
                // cannot overlap this one.
                NextSpawnPoint += Double_CurrentWidthOfThisObject;

                // The gap is counted in thousandths scaled by the piece, e.g. gaps 2..5 at scale 1
                // give Next(200,500)*0.001, which is 0.2 to 0.499 world units.
                NextSpawnPoint += Game1.Rnd.Next((int)(SpawnGapMin*newObjectToSetUp.scale*100f), (int)(SpawnGapMax*newObjectToSetUp.scale*100f)) * 0.001f;

                newObjectToSetUp.vLocation = new Vector2(
                   (fOldDepth_NextSpawnPoint + Double_CurrentWidthOfThisObject) + (Sengine.ReferenceScreenRes.X * 0.5f) * (1.0f / newObjectToSetUp.ZDepth_Inverted) / Sengine.WorldOriginandScale.Z,
                   HorizonHeight);
            }
        }

        
        //This function updates one Gameobject which is a distance-drawn island in-game.
        //It gets applied to all the islands in the list as defined in WorldLayerManager.
        //It sets active off if the island has gone past the left edge of the screen.
        //return bool - returns true if this object just sailed off-screen or beyond, so that it can be removed from the zdepth draw list (WorldlayerManager)
        static internal bool UpdateDistantLayerdObjectManagerGameObject(GameObject go)
        {
            bool JustGotOffscreen = false;

            // The X check uses the screen position after depth translation, not vLocation, because
            // deeper pieces scroll more slowly.
            Vector2 vScreenSpace = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(go, true, false, 0, 0);
            // A piece counts as gone once its drawn position passes the left edge, x < 0. It is
            // switched off here and the caller removes it from the draw order.
            if (vScreenSpace.X < 0)
            {
                //this object is offscreen and should be removed from the list of active objects so that it's not drawn
                JustGotOffscreen = true;
                go.bActive = false;
            }

            return JustGotOffscreen;
        }
    }   
}
