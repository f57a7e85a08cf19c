using System.Collections.Generic;

using SEngine.Localization;
using Microsoft.Xna.Framework;
#if ANDROID
using DesertIslandFishing.Market_Android;
#endif

#if OUYA
using DesertIslandFishing.Market_Ouya;
#endif

namespace DesertIslandFishing.Post_Data
{
    class FakeFriends
    {
        static List<Hero_Or_FriendName> HeroOrder;
        
        internal static List<Hero_Or_FriendName> GetHeroOrder()
        {
            if (HeroOrder == null)
            {
                HeroOrder = new List<Hero_Or_FriendName>();
                HeroOrder.Add(Hero_Or_FriendName.AlexSelkirk);
                HeroOrder.Add(Hero_Or_FriendName.CoralPerson);
                HeroOrder.Add(Hero_Or_FriendName.ArcticGuy);
                HeroOrder.Add(Hero_Or_FriendName.Teata);
                HeroOrder.Add(Hero_Or_FriendName.Wizard);
                HeroOrder.Add(Hero_Or_FriendName.VikingPerson);
                HeroOrder.Add(Hero_Or_FriendName.TreasureHunter);
                HeroOrder.Add(Hero_Or_FriendName.Eric);
                HeroOrder.Add(Hero_Or_FriendName.WinnerGuy);
            }
            return HeroOrder;
        }

        internal static string GetName(Hero_Or_FriendName name)
        {
            switch (name)
            {
                case Hero_Or_FriendName.R_Adkerson: return Localization.GetText(22) ;
                case Hero_Or_FriendName.AlexSelkirk: return Localization.GetText(21) ;
                case Hero_Or_FriendName.Wizard: return Localization.GetText(177) ;
                case Hero_Or_FriendName.ArcticGuy: return Localization.GetText(176);
                case Hero_Or_FriendName.Teata: return Localization.GetText(559);
                case Hero_Or_FriendName.CoralPerson: return Localization.GetText(1452);
                case Hero_Or_FriendName.VikingPerson: return Localization.GetText(1710);
                case Hero_Or_FriendName.JamesDeveloper: return Localization.GetText(1712);
                case Hero_Or_FriendName.TreasureHunter: return Localization.GetText(1580);
                case Hero_Or_FriendName.Eric: return Localization.GetText(1898);
                case Hero_Or_FriendName.WinnerGuy: return Localization.GetText(21);
                default: return Localization.GetText(22);
            }
        }
        internal static SEX GetSex(Hero_Or_FriendName heroname)
        {
            SEX sex = SEX.Male;
            switch (heroname)
            {
                case Hero_Or_FriendName.AlexSelkirk: { sex = SEX.Male; break; }
                case Hero_Or_FriendName.ArcticGuy: { sex = SEX.Male; break; }
                case Hero_Or_FriendName.Wizard: { sex = SEX.Male; break; }

                case Hero_Or_FriendName.Teata: { sex = SEX.Female; break; }
                case Hero_Or_FriendName.CoralPerson: { sex = SEX.Female; break; }

                case Hero_Or_FriendName.VikingPerson: { sex = SEX.Male; break; }
                case Hero_Or_FriendName.TreasureHunter: { sex = SEX.Male; break; }
            }
            return sex;
        }
        internal static Rectangle GetFriendDisplayRectangle(Hero_Or_FriendName name)
        {
            switch (name)
            {
                case Hero_Or_FriendName.R_Adkerson: return new Rectangle(346, 0, 15, 15);
                case Hero_Or_FriendName.AlexSelkirk: return new Rectangle(362, 0, 15, 15);
                case Hero_Or_FriendName.ArcticGuy: return new Rectangle(394, 0, 15, 15);
                case Hero_Or_FriendName.Wizard: return new Rectangle(378, 0, 15, 15);
                case Hero_Or_FriendName.Teata: return new Rectangle(410, 0, 15, 15);
                case Hero_Or_FriendName.CoralPerson: return new Rectangle(592, 0, 15, 15);
                case Hero_Or_FriendName.VikingPerson: return new Rectangle(608, 0, 15, 15);
                case Hero_Or_FriendName.TreasureHunter: return new Rectangle(576, 0, 15, 15);
                case Hero_Or_FriendName.Eric: return new Rectangle(624, 0, 15, 15);
                case Hero_Or_FriendName.WinnerGuy: return new Rectangle(362, 0, 15, 15);
                default: return new Rectangle(0, 0, 1, 1);
            }
        }
        internal static Rectangle GetUTradeHeroPotraitRectangle(Hero_Or_FriendName name)
        {
            switch (name)
            {
                case Hero_Or_FriendName.AlexSelkirk: return new Rectangle(374, 213, 20, 18);
                case Hero_Or_FriendName.ArcticGuy: return new Rectangle(355, 214, 18, 18);
                case Hero_Or_FriendName.Wizard: return new Rectangle(395, 213, 18, 19);
                case Hero_Or_FriendName.Teata: return new Rectangle(414, 212, 19, 20);
                case Hero_Or_FriendName.CoralPerson: return new Rectangle(434, 213, 18, 19);
                case Hero_Or_FriendName.VikingPerson: return new Rectangle(453, 214, 18, 18);
                case Hero_Or_FriendName.TreasureHunter: return new Rectangle(355, 129, 22, 20);
                case Hero_Or_FriendName.Eric: return new Rectangle(355, 150, 18, 18);
                case Hero_Or_FriendName.WinnerGuy: return new Rectangle(374, 213, 20, 18);
                case Hero_Or_FriendName.Count: return new Rectangle(472, 214, 18, 18);
                default: return new Rectangle(0, 0, 1, 1);
            }
        }
    }
}
