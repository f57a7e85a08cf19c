/*
 * Holds fixed menu strings: the tap-to-fish prompt and the trader-name profile label.
 */
namespace DesertIslandFishing.GameText
{
    class MenuText
    {
        static internal string Menu_TapToStart = "TAP TO FISH!";
        static internal string Profile_Name = "Trader Name:";
    }
}
