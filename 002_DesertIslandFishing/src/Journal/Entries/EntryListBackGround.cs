/*
 * Draws the journal entry list's off-white backdrop by stretching one white pixel across the
 * window width, from the bottom of the reference screen up to the frame's top space.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Journal.Entries
{
    class EntryListBackGround : GameObject
    {
        Vector2 vScale;

        public EntryListBackGround(float BaseYPos) : base()
        {
            // The source is a single pixel, so this scale is the panel's size in reference units.
            vScale = new Vector2(MobileDeviceFrame.WindowWidth, SEngine.Sengine.ReferenceScreenRes.Y - MobileDeviceFrame.TopSpace);
            SetAllColours(0.9607843f, 0.9607843f, 0.92156863f);
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            // A Y origin of 1 anchors the pixel's bottom edge at vLocation, so the panel grows
            // upward from the screen bottom.
            DrawOrigin.Y = 1;
            vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            vLocation.Y = Sengine.ReferenceScreenRes.Y;
        }

        public void DrawEntryListBackGround(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
