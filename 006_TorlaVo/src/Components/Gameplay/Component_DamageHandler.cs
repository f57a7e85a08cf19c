/*
 * Declares an empty public class with no members or base type.
 */
namespace TorlaVo.Components.Gameplay
{
    public class Component_DamageHandler
    {
    }
}
