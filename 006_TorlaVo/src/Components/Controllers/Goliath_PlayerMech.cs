/*
 * Declares an empty internal class with no fields, methods or base type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TorlaVo.Components.Controllers
{
    class Goliath_PlayerMech
    {

    }
}
