/*
 * Builds six colour-coded lines comparing this panel's player with the other panel's player. The
 * lines cover heroes unlocked, trades completed, fish caught, days checked in, the inventory value
 * from GetPl(true), and coins. Each line shows only this player's number, while the comparison
 * with the other player sets its colour through TextEntry. Drawing walks the list in the order the
 * lines were built. SetPositionsOnRotate passes each entry its list index so the lines stack
 * downward.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Options.CloudSave.ComapreContents
{
    class CatchInfo
    {
        List<TextEntry> textentries;

        public CatchInfo(Player playerForThisPanel, Player PlayerFromOtherPanel)
        {
            textentries = new List<TextEntry>();

            // Mtpc is an out value that both calls overwrite and nothing reads.
            int Mtpc;
            int HeroesOnePlayer = playerForThisPanel.herocontainer.GetTotalHeroesUnlocked(out Mtpc);
            int HeroesTwoPlayer = PlayerFromOtherPanel.herocontainer.GetTotalHeroesUnlocked(out Mtpc);

            string STT = string.Format(Localization.GetText(2043), HeroesOnePlayer);
            // The first flag is true only for a strict lead and the second only for a tie. For
            // example, 12 against 9 gives true and false, and 7 against 7 gives false and true.
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), ( HeroesTwoPlayer == HeroesOnePlayer)));

            // The two hero variables are reused for each later statistic; the same comparison
            // pattern repeats for every line.
            HeroesOnePlayer = playerForThisPanel.trades.TotalTradesCompleted;
            HeroesTwoPlayer = PlayerFromOtherPanel.trades.TotalTradesCompleted;

            STT = string.Format(Localization.GetText(2045), HeroesOnePlayer);
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), (HeroesTwoPlayer == HeroesOnePlayer)));

            HeroesOnePlayer = playerForThisPanel.stats.GetFishCaught();
            HeroesTwoPlayer = PlayerFromOtherPanel.stats.GetFishCaught();

            STT = string.Format(Localization.GetText(2044), HeroesOnePlayer);
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), (HeroesTwoPlayer == HeroesOnePlayer)));

            HeroesOnePlayer = playerForThisPanel.tp.days_CheckedIn.GetUnvallidatedValue();
            HeroesTwoPlayer = PlayerFromOtherPanel.tp.days_CheckedIn.GetUnvallidatedValue();

            STT = string.Format(Localization.GetText(2046), HeroesOnePlayer);
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), (HeroesTwoPlayer == HeroesOnePlayer)));

            HeroesOnePlayer = playerForThisPanel.inventory.GetPl(true);
            HeroesTwoPlayer = PlayerFromOtherPanel.inventory.GetPl(true);

            // This line and the coin line skip string.Format. One puts the number before localized
            // text 705, and the other prefixes the number with "$".
            STT = HeroesOnePlayer+" " +Localization.GetText(705);
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), (HeroesTwoPlayer == HeroesOnePlayer)));

            HeroesOnePlayer = playerForThisPanel.inventory.GetCoins(true);
            HeroesTwoPlayer = PlayerFromOtherPanel.inventory.GetCoins(true);

            STT = "$" + HeroesOnePlayer;
            textentries.Add(new TextEntry(STT, (HeroesOnePlayer > HeroesTwoPlayer), (HeroesTwoPlayer == HeroesOnePlayer)));
        }

        public void UpdateCatchInfo()
        {

        }

        /// <summary>
        /// Every entry gets the same position, and each entry's own vLocation, set by
        /// SetPositionsOnRotate, supplies the vertical spacing.
        /// </summary>
        public void DrawCatchInfo(Vector2 Position)
        {
            for (int i = 0; i < textentries.Count; i++)
            {
                textentries[i].DrawTextEntry(Position);
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < textentries.Count; i++)
            {
               // The index drives the per-line vertical step inside TextEntry.
               textentries[i].SetPositionsOnRotate(i);
            }
        }

    }
}
