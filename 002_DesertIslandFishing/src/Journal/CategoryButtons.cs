/*
 * Declares a class whose only member is an empty constructor; it holds no state.
 */
namespace DesertIslandFishing.Journal
{
    class CategoryButtons
    {
		public CategoryButtons()
		{

		}
    }
}
