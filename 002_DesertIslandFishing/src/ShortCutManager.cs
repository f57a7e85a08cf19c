
namespace DesertIslandFishing
{
	/// <summary>
	/// Static state for returning from shortcut navigation; every field starts at None.
	/// </summary>
	class ShortCutManager
	{
		internal static DesertIslandFishing.GeneralUI.GameHUD.IconButtonType LastShortCutPressed = DesertIslandFishing.GeneralUI.GameHUD.IconButtonType.None;
		internal static SubState ForceToSubState     = SubState.None;
		internal static GAMESTATE AfterShopState     = GAMESTATE.None;//used to get the return state after leaving shop after a shortcut.
	}
}
