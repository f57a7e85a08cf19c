/*
 * Base for layer data getters. GetLayerItem and GetGapsAndTint return fixed fallback values for
 * subclasses to override, and SetDrawOrigingVertical adds a fixed or random offset to a draw
 * origin's Y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    class LayerGetterBase
    {
        //Returns the drawrect of the item to draw, along with its sheet, origin and gaps
        public virtual Rectangle GetLayerItem(int _landtype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            return new Rectangle(0, 0, 100, 100);
        }

        public virtual void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            // Sets a white tint and gap set 0, and leaves worldlayertype as passed.
            Clr = Vector3.One;
            GapSet = 0;
        }

        public void SetDrawOrigingVertical(ref Vector2 DrawOrigin, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            if (VerticalOffsetMin == VerticalOffsetMax)
            {
                DrawOrigin.Y += VerticalOffsetMin;
            }
            else
            {
                // Next's upper bound is exclusive, hence the + 1: min 2 and max 5 give 2 to 5
                // inclusive.
                DrawOrigin.Y += Game1.Rnd.Next(VerticalOffsetMin, VerticalOffsetMax + 1);
            }
        }
    }

    class TypeHolder
    {
    }
}
