/*
 * Static debug switches, all off by default, that code elsewhere reads to change its behaviour.
 */
using DesertIslandFishing.Overlays;
using SEngine;

namespace DesertIslandFishing
{
	class DebugFlags
	{
		internal static bool ForceWatchAdvert = false;
		internal static bool SimulateIPHONEX = false;
		internal static bool SkipAllTutorials = false;
		internal static bool ShowServerDebuggingInfo = false;
	}
}
