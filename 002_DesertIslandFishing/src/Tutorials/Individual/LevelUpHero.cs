
/*
 * Holds one static flag that starts false; other code sets and reads it.
 */
namespace DesertIslandFishing.Tutorials.Individual
{
    class LevelUpHero
    {
        internal static bool LevelUpHeroActive;
    }
}
