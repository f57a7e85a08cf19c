/*
 * Draws a centred white-pixel rectangle stretched to vScale, with colour and alpha taken from
 * GameObject.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


using SEngine;

namespace DesertIslandFishing
{
    class WhiteLine : GameObject
    {
        public Vector2 vScale;
        public WhiteLine(Vector2 _Scale) : base()
        {
            base.DrawRect = Game1.WHitePixelRect;
            vScale= _Scale;
            base.SetDrawOriginToCentre();
        }

        public void DrawWiteLine(Vector2 Offset, SpriteBatch spritebatch)
        {
            base.Draw(spritebatch, AssetContainer.SpriteSheet, Offset , vScale);
        }
    }
}
