/*
 * Holds a shared static string for the swipe-to-cast prompt.
 */
namespace DesertIslandFishing.GameText
{
    class GameText
    {
        internal static string Text_SwipeToCast = "SWIPE TO CAST!";
    }
}
