/*
 * Runs a horizontal strip of twelve help pages that slide sideways one screen width at a time. The
 * pages and their language are static, so every manager shares one set. That set is built on first
 * use and rebuilt when the player's language changes. SetPage sets a float lerp target of minus
 * the page number, and each update turns the lerp value into a pixel offset. A page can ask to
 * step by returning a nonzero value from its update.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.RadarGuide.MainInfoPage;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.RadarGuide.HelpGuide
{
    class GuidePageManager
    {
        public static float CurrentOffsetForMainPage;
        int ThisPage;
        SEngine.LerpHandler_Float lerper;
        Vector2 Offset;
        static GuidePage[] pages;
        static Language language;
        public GuidePageManager(Player player)
        {
            lerper = new LerpHandler_Float();
            // Pages are rebuilt only when missing or when the language has changed. Otherwise the
            // pages made by an earlier manager are reused as they are.
            if (pages == null || language != player.stats.GetLanguage())
            {
                language = player.stats.GetLanguage();
                pages = new GuidePage[12];
                for (int i = 0; i < pages.Length; i++)
                {
                    pages[i] = new GuidePage(i);
                }
            }
            SetPositionsOnRotate();
            }

        public void SetPage(int Pagse, bool Instant, DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix bg)
        {
            if (ThisPage != Pagse)
            {
                ThisPage = Pagse;
            }

            if (Instant)
            {
                lerper.SetLerp(true, (float)(Pagse * -1), (float)(Pagse * -1), 3, false);
            }
            else
            {
                lerper.SetLerp(false, (float)(Pagse * -1), (float)(Pagse * -1), 3, true);
            }
        }

        public void UpdateGuidePageManager(float DeltaTime, Player player, Vector2 ExtraOffset, DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix bg)
        {


            lerper.UpdateLerpHandler(DeltaTime);
            // Each page is 1024 units wide, so showing page 3 means a lerp value of -3 and an X
            // offset of -3072.
            Offset.X = lerper.Value * 1024;
            CurrentOffsetForMainPage = Offset.X;

            for (int i = 0; i < pages.Length; i++)
            {
                int UpdatePage = pages[i].UpdateGuidePage(player, Offset + ExtraOffset, lerper.Value == lerper.TargetValue);

                if (UpdatePage != 0)
                {
                    // A forward step of 1 from the last page is ignored. Steps are only taken
                    // while the current page is above zero.
                    if (UpdatePage != 1 || ThisPage != pages.Length - 1)
                    {
                        if (ThisPage > 0)
                        {
                            SetPage(ThisPage + UpdatePage, false, bg);
                        }
                    }
                }
            }
        }

        public void DrawGuidePageManager(Vector2 ExtraOffset)
        {
            for (int i = 0; i < pages.Length; i++)
            {
                // This flag is true only for the second-to-last page, index 10 of 12.
                pages[i].DrawGuidePage(Offset, ExtraOffset, i==pages.Length-2);
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].SetPositionsOnRotate();
            }
        }
    }
}
