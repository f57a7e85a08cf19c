/*
 * Groups five DistanceMarkers for one depth and draws them at a shared location whose Y comes from
 * the depth, the gap between entries and the zoom. SetPositionsOnRotate sets that Y and passes the
 * zoom to every marker, so it has to run before drawing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray
{
  class OneMeterSet : GameObject
  {
    string Depth;
    List<DistanceMarker> distances;
    Vector2 Location;
    int ThisDepth;
    Vector2 ExtraBitForText;
    public OneMeterSet(int Index)
    {
      ThisDepth = Index;
      distances = new List<DistanceMarker>();

      // Only the first marker gets true as its third argument.
      for (int i = 0; i < 5; i++)
      {
        distances.Add(new DistanceMarker(i, Index, i == 0));
      }
    }


    public bool DrawOneMeterSet(Vector2 Offset, float ScaleMultiplier)
    {

      // Every marker is drawn, but only the first marker's result comes back; an empty
      // list gives false.
      bool Result = false;
      for (int i = 0; i < this.distances.Count; i++)
      {
        // ScaleMultiplier scales only Y; X is passed through unchanged.
        Vector2 ExtraSpacer = new Vector2(Location.X, Location.Y * ScaleMultiplier);
        bool Drawn = this.distances[i].DrawDistanceMarker(Offset + ExtraSpacer);
        if (i == 0)
        {
          Result = Drawn;
        }
      }

      return Result;
    }
    public void SetPositionsOnRotate(float ZoomFactor)
    {
      // For example, with a distance of 10, a multiplier of 2, depth 4 and zoom 1.5, Y is 10 * 2 *
      // 4 * 1.5 = 120.
      Location.Y = FishMapArrayManager.DistanceBetweenEachEntry * FishMapArrayManager.GetGapMultipleirBetweenEachEntry() * ThisDepth * ZoomFactor;

      for(int i = 0;i < this.distances.Count;i++)
      {
        distances[i].SetPositionsOnRotate(ZoomFactor);
      }
    }
  }
}
