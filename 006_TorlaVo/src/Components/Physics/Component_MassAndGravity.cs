/*
 * Declares an empty internal class with no members or base type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;

namespace TorlaVo.Components.Physics
{
    class Component_MassAndGravity
    {
    }
}
