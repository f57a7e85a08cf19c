/*
 * Shared static UI settings: a selected-cell colour, a reference delta time and a back-button
 * flag.
 */
using Microsoft.Xna.Framework;

namespace Spring.UI
{
	internal class FlagSettings
	{
		internal static Vector3 SelectedCellColour;
		
		internal static float	ReferencedDeltaTime		= 0.3f;
		
		internal static bool	BackButtonOnMainPanel	= true;
	}
}
