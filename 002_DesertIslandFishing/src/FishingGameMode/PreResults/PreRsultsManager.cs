/*
 * Sequences the three pop-up messages shown before the results: rarity, new best rank and set
 * complete, in that order. The messages live in a static array shared by every manager; the array
 * is created once and reset by each constructor, so only one sequence can run at a time. Each
 * frame the state machine moves past a message once the player dismisses it, or at once if the
 * message was never active. It also keeps updating earlier messages so their exit slides can
 * finish.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.Rank;

namespace DesertIslandFishing.FishingGameMode.PreResults
{
    class PreRsultsManager
    {
        /// <summary>
        /// Index 0 is rarity, 1 is rank and 2 is set complete; the stages in the update rely on
        /// this order.
        /// </summary>
        static preResultsMesage[] preresults;
        bool ACtive;
        bool NewCollectionComplete;
        FishRarity rarity;
        bool NewBestRank;
        PreResultsState preresultsstate;
        FishRank fishrank;

        public static bool IsACtive;


        /// <summary>
        /// CALL ON RESET
        /// </summary>
        public PreRsultsManager(bool _NewCollectionComplete, FishRarity _rarity, bool _NewBestRank, FishRank _fishrank)
        {
            this.NewBestRank = _NewBestRank;
            this.fishrank = _fishrank;

            this.NewCollectionComplete = _NewCollectionComplete;
            this.rarity = _rarity;
            this.preresultsstate = PreResultsState.Rarity;

            if (preresults == null)
            {
                preresults = new preResultsMesage[3];
                for (int i = 0; i < preresults.Length; i++)
                {
                    preresults[i] = new preResultsMesage();
                }
            }

            // The rarity message is active only when the rarity differs from the enum's default
            // value.
            preresults[0].Reset(rarity != default(FishRarity), _rarity);
            preresults[1].Reset(_NewBestRank, _fishrank);
            preresults[2].Reset(_NewCollectionComplete);

            // Runs after the resets, so the centre origin is computed from each message's new
            // DrawRect and any leftover exit slide is undone.
            SetPositinsOnRotate();
        }

        public bool UpdatePreRsultsManager(float DeltaTime, Player player)
        {
            // The stage checks are separate ifs, not else-ifs, so an inactive or just-dismissed
            // message lets the next stage run in the same frame. For example, with no rarity and
            // no new rank, the state reaches SetCOmplete on the first update.
            if (this.preresultsstate == PreResultsState.Rarity)
            {
                if (!preresults[0].IsACtive)
                {
                    preresultsstate = PreResultsState.Rank;
                }
                else
                {
                    if (preresults[0].UpdatepreResultsMesage(DeltaTime, player))
                    {
                        preresultsstate = PreResultsState.Rank;
                    }
                }
            }

            if (preresultsstate == PreResultsState.Rank)
            {
                preresults[0].UpdatepreResultsMesage(DeltaTime, player);
                if (!preresults[1].IsACtive)
                {
                    preresultsstate = PreResultsState.SetCOmplete;
                }
                else
                {
                    if (preresults[1].UpdatepreResultsMesage(DeltaTime, player))
                    {
                        preresultsstate = PreResultsState.SetCOmplete;
                    }
                }
            }

            if (preresultsstate == PreResultsState.SetCOmplete)
            {
                preresults[0].UpdatepreResultsMesage(DeltaTime, player);
                preresults[1].UpdatepreResultsMesage(DeltaTime, player);
                if (preresults[2].IsACtive)
                {
                    preresults[2].UpdatepreResultsMesage(DeltaTime, player);
                }
            }

            bool AnyActive = false;
            for (int i = 0; i < preresults.Length; i++)
            {
                if (preresults[i].IsACtive)
                {
                    AnyActive = true;
                }
            }

            // Returns true and clears the static flag only when all three messages are inactive,
            // counting those that were never shown.
            if (!AnyActive)
            {
                IsACtive = false;
                return true;
            }

            return false;
        }

        public void DrawPreRsultsManager()
        {
            for (int i = 0; i < preresults.Length; i++)
            {
                preresults[i].DrawpreResultsMesage();
            }
        }

        public void SetPositinsOnRotate()
        {
            for (int i = 0; i < preresults.Length; i++)
            {
                preresults[i].SetPositionsOnRotate();
            }
        }
    }
}
