/*
 * Maps a hero enum value to its display name by looking up a fixed localization text ID for each
 * case. AlexSelkirk and WinnerGuy share the same text ID. Any value without a case returns a
 * single space instead of an empty string.
 */
using DesertIslandFishing.Post_Data;
using SEngine.Localization;

namespace DesertIslandFishing.Heroes
{
    class HeroTextData
    {
        internal static string GetHeroName(Hero_Or_FriendName hero)
        {
            // A single space is the fallback for any hero that matches no case below.
            var strToReturn = " ";
            switch (hero)
            {
                case Hero_Or_FriendName.AlexSelkirk: strToReturn = Localization.GetText(21); break;
                case Hero_Or_FriendName.CoralPerson: strToReturn = Localization.GetText(1458); break;
                case Hero_Or_FriendName.Wizard: strToReturn = Localization.GetText(1459); break;
                case Hero_Or_FriendName.Teata: strToReturn = Localization.GetText(1460); break;
                case Hero_Or_FriendName.ArcticGuy: strToReturn = Localization.GetText(176); break;
                case Hero_Or_FriendName.VikingPerson: strToReturn = Localization.GetText(1461); break;
                case Hero_Or_FriendName.TreasureHunter: strToReturn = Localization.GetText(1580); break;
                case Hero_Or_FriendName.Eric: strToReturn = Localization.GetText(1898); break;
                    case Hero_Or_FriendName.WinnerGuy: strToReturn = Localization.GetText(21); break;
            }
            return strToReturn;
        }
    }
}
