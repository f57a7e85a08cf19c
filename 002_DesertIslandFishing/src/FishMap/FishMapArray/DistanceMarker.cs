using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray
{
    /// <summary>
    /// One tick on the fish map's depth scale. Five make a metre; the first of each metre is the
    /// long tick with the depth written beside it.
    /// </summary>
    class DistanceMarker : GameObject
    {
        int IndexInMeter;
        bool IsMain;
        string DepthText;
        Vector2 VScale;
        Vector2 TextOffset;
        float TextScale;

        public DistanceMarker(int _IndexInMeter, int Depth, bool _IsMain) : base()
        {
            IndexInMeter = _IndexInMeter;
            IsMain = _IsMain;
            DepthText = Depth + "m";
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(ColourData.FishMap_GridVectorClr);
            SetAlpha(IsMain ? 0.9f : 0.5f);
        }

        /// <summary>
        /// Returns false once the tick lies below the visible part of the map, so deeper ticks
        /// need not be drawn.
        /// </summary>
        public bool DrawDistanceMarker(Vector2 Offset)
        {
            Vector2 Position = Offset + vLocation;
            if (Position.Y > GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace)
                return false;
            if (Position.Y < 0f)
                return true;

            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
            if (IsMain)
            {
                TextFunctions.DrawTextWithDropShadow(DepthText, TextScale, Position + TextOffset, new Color(ColourData.FishMap_TextAndImageClr), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false);
            }
            return true;
        }

        public void SetPositionsOnRotate(float ZoomFactor)
        {
            vLocation = new Vector2(0f, IndexInMeter * FishMapArrayManager.DistanceBetweenEachEntry * ZoomFactor);
            float Length = IsMain ? FishMapArrayManager.WidthOfMarkersAndNumber : FishMapArrayManager.WidthOfMarkersAndNumber * 0.3f;
            VScale = new Vector2(Length, OrientationMath.GetScaleToMatchRotation(IsMain ? 2f : 1f));
            TextScale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleTwo);
            TextOffset = new Vector2(2f, 3f);
        }
    }
}
