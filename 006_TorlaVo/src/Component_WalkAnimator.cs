/*
 * Declares a public TorlaVo class that has no fields or methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TorlaVo
{
    public class Component_WalkAnimator
    {
    }
}
