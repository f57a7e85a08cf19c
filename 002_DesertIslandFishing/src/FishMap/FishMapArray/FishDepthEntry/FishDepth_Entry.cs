/*
 * Builds and draws one fish's entry on the depth map: a depth line, an outline, a rarity icon and
 * a held counter, placed at a row set by the fish's minimum depth. The constructor packs entries
 * into columns through the static FishIcons.FirstBottom list, which holds the lowest Y used in
 * each column, so that list carries state from one construction to the next. A fish deeper than
 * the maximum depth reached gives an inactive entry, and then every method after the constructor
 * does nothing or returns false. SetPositionsOnRotata rescales the stored position for a zoom, and
 * DrawFishDepthEntry scales it again at draw time and skips entries that lie outside fixed bounds.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
  class FishDepth_Entry
  {
    FishDepthLine fishdepthLine;
    FishOutline fishOutline;
    Fish fish;
    public Vector2 Location;
    float OriginalLocY;
    int THisColumn;

    FishEntryBox fishentrybox;

    FishHeldCounter fishcounter;

    public bool Active;
    public int FishIDFromWHoleArray;

    RarityIcon rarityocon; 
    public FishDepth_Entry(Fish _fish, Player player, int MaxDepthReached, float ZoomFactor)
    {
      // This is set even for inactive entries, so an entry can be matched to its fish whatever its
      // state.
      FishIDFromWHoleArray = _fish.THisFishIndex;

      // An inactive entry leaves every other field unset, which is why the later methods test
      // Active first.
      if (_fish.MinDepth > MaxDepthReached)
      {
        Active = false;
        return;
      }

      Active = true;
      fish = _fish;
      fishdepthLine = new FishDepthLine(fish, player);
      fishOutline = new FishOutline(fish, player);

      // Y is the row for MinDepth, then moved up by half of one gap; for example, with a distance
      // of 10 and a multiplier of 2, MinDepth 3 gives 60 - 10 = 50.
      Location = new Vector2(50f, FishMapArrayManager.DistanceBetweenEachEntry * FishMapArrayManager.GetGapMultipleirBetweenEachEntry() * fish.MinDepth);
      Location.Y -= FishMapArrayManager.DistanceBetweenEachEntry * (FishMapArrayManager.GetGapMultipleirBetweenEachEntry() * .5f);

      int InsertPos = -1;

      // Picks the first column whose recorded bottom is more than 10 above this entry's Y, and the
      // InsertPos test stops later columns from replacing it; with bottoms [120, 40] and Y 100,
      // column 0 fails (100 > 130 is false) and column 1 is chosen (100 > 50).
      for (int i = 0; i < FishIcons.FirstBottom.Count; i++)
      {
        if(InsertPos == -1)
        if (this.Location.Y > FishIcons.FirstBottom[i] + 10)
        {
          InsertPos = i;
          FishIcons.CurrentColumn = i;
        }
      }

      // With no column free, a new column with bottom 0 is appended and used.
      if(InsertPos == -1)
      {
        FishIcons.FirstBottom.Add(0);
        InsertPos = FishIcons.FirstBottom.Count - 1;
        FishIcons.CurrentColumn = InsertPos; 
      }
      
      // The depth line's scale has to be set for this zoom before its height is read on the next
      // line.
      this.fishdepthLine.SetPostionsOnRotate(ZoomFactor);
      // The column's bottom becomes the larger of two ends measured from this Y: the depth line's
      // and the scaled outline's.
      FishIcons.FirstBottom[InsertPos] = this.fishdepthLine.VScale.Y + this.Location.Y;
      float Second = (this.fishOutline.DrawRect.Height * this.fishOutline.scale) + this.Location.Y;
      if(Second > FishIcons.FirstBottom[InsertPos])
      {
        FishIcons.FirstBottom[InsertPos] = Second;
      }

      this.fishentrybox = new FishEntryBox((this.fishOutline.DrawRect.Height * this.fishOutline.scale), this.fishdepthLine.VScale.Y);
      
      THisColumn = FishIcons.CurrentColumn;
      Location.X = FishMapArrayManager.WidthPerColumn * this.THisColumn;
      Location.X += FishMapArrayManager.WidthOfMarkersAndNumber;

      fishcounter = new FishHeldCounter(fish, player);

      rarityocon = new RarityIcon(fish);
      // Keeping the unzoomed Y lets each rotation scale from it instead of from an already-zoomed
      // value.
      OriginalLocY = Location.Y;
    }

    public void UpdateFishDepthEntry()
    {
    }

    public bool CheckForReleaseFromMouseOver(Vector2 Offset, Player player)
    {
      if (Active == false)
        return false;

      return this.fishOutline.CheckForReleaseFromMouseOver(Offset + this.Location, player);
    }

    public void DrawFishDepthEntry(Vector2 Offset, float ScaleMultiplier)
    {
      if (this.Active == false)
        return;

      Vector2 Oldloc = this.Location;
      // Location is scaled only for this draw and is put back on every return, so the stored
      // position never takes on the multiplier.
      this.Location = new Vector2(Location.X * ScaleMultiplier, Location.Y * ScaleMultiplier);

      // Nothing is drawn when the entry starts at or below 768 or its depth line ends at or above
      // 0; the next test does the same for X outside -100 to 1124.
      if(Location.Y + Offset.Y >= 768f || Location.Y + Offset.Y + fishdepthLine.VScale.Y <= 0)
      {
        this.Location = Oldloc;
        return;
      }

      if(Location.X + Offset.X <= -100f || Location.X + Offset.X >= 1124f)
      {
        this.Location = Oldloc;
        return;
      }
      
      fishdepthLine.DrawFishDepthLine(Offset + this.Location, ScaleMultiplier);
      fishOutline.DrawFishOutline(Offset + this.Location, ScaleMultiplier);
      this.rarityocon.DrawRarityIcon(Offset + this.Location + this.fishOutline.vLocation, ScaleMultiplier, this.fishOutline.MouseOver);
      
      Location = Oldloc; 
    }

    /// <summary>
    /// MaxX ends as the largest Location.X of the active entries given the same variable.
    /// </summary>
    public void SetPositionsOnRotata(ref float MaxX, float ZoomFactor)
    {
      if (this.Active == false)
        return;
      
      this.rarityocon.SetPositionsOnRotate(ZoomFactor);
      this.fishcounter.SetPositionsOnRotate(ZoomFactor);

      this.fishOutline.SetPositionsOnRotate(ZoomFactor);
      this.fishdepthLine.SetPostionsOnRotate(ZoomFactor);

      float WidthPer = FishMapArrayManager.WidthPerColumn * ZoomFactor;
      if (Orientation.IsLandscape)
        WidthPer *= FlagSettings.ScaleFactorForSteam;

      // X is computed from the column alone, without the WidthOfMarkersAndNumber margin that the
      // constructor adds.
      this.Location.X = WidthPer * this.THisColumn;

      if (this.Location.X > MaxX)
        MaxX = this.Location.X;

      this.Location.Y = OriginalLocY * ZoomFactor; 
    }
  }
}
