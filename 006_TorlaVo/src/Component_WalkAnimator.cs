using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.ScreenUI;

namespace TorlaVo
{
    public class Component_WalkAnimator
    {
    }
}
