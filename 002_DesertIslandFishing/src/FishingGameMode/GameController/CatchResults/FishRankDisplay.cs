/*
 * Shows a rank card and rank logo, either for a fresh catch or for a fixed rank. The catch
 * constructor gets the rank from RankCalculator and offers it to the player's collection entry for
 * that catch index. It hands back, through its out parameters, whether that became a new best and
 * what the rank was. The rank-only constructor uses the product-page layout and never marks the
 * rank as new. SetPositionOnRotate must run before DrawRank, because it sets Loc and lays out card
 * and logo. UpdateRank then drives the logo animation and flips the card whenever the logo reports
 * a change.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.Rank;
using DesertIslandFishing.Audio;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class FishRankDisplay
    {
        RankCalculator rankc;
        public RankCard rankcard;
        RankLogo ranklogo;
        Vector2 Loc;

        bool Active;

        bool IsForProductPage;
        public Vector2 CentreBottomOfSecretZero;

        bool BlockDraw;

        /// <summary>
        /// Building this object is not display-only: it writes the computed rank through the
        /// player's collection entry, so each construction for a catch also updates that entry.
        /// </summary>
        public FishRankDisplay(FishDrop fishdrop, Player player, out bool IsNewBestRank, out FishRank fishrank)
        {
            // For any of these listed catch indices the rank is still computed and recorded below,
            // and only drawing is suppressed.
            if (
                fishdrop.fish.THisFishIndex == GameFlags.HookCatalogueIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.JournalIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.BaitCataloguIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.PDAIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.SelvanexIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.TackleBoxCatchIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.AquariumCatchIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.ShopIconCatchIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.ExpertBaitCatalogue ||
                fishdrop.fish.THisFishIndex == GameFlags.ClamIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.RadarIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.RateOurGame_CustomerSurveyIndex
            )
            {
                BlockDraw = true;
            }

            rankc = new RankCalculator(fishdrop, player);

            // The bool returned by Try_SetnewRank feeds three places: the IsNewBestRank out value,
            // the card and the logo.
            bool IsNew = player.collection.collectionentries[fishdrop.fish.THisFishIndex].Try_SetnewRank(rankc.rank);

            IsNewBestRank = IsNew;

            rankcard = new RankCard(IsNew);
            ranklogo = new RankLogo(rankc.rank, IsNew);

            fishrank = rankc.rank;
        }
        /// <summary>
        /// This path has no calculator and no collection update, leaves BlockDraw false, and sets
        /// IsForProductPage for the layout branches in SetPositionOnRotate.
        /// </summary>
        public FishRankDisplay(FishRank rank)
        {
            rankcard = new RankCard(false);
            ranklogo = new RankLogo(rank, false);

            IsForProductPage = true;
        }

        public void UpdateRank(float DeltaTime)
        {
            // The card flips only on frames where UpdateRankLogo returns true, and it takes the
            // logo's IsOn state at that moment.
            if (ranklogo.UpdateRankLogo(DeltaTime))
            {
                rankcard.Flip(ranklogo.IsOn);                
            }           
        }

        public void DrawRank(Vector2 Offset)
        {
            // Card and logo share the same anchor, Loc plus Offset, and the logo is drawn after
            // the card so it sits on top.
            if (!this.BlockDraw)
            {
                rankcard.DrawRankCard(Loc + Offset);
                ranklogo.DrawRankLogo(Loc + Offset);
            }
        }

        public float SetPositionOnRotate()
        {
            Loc = new Vector2(0, 0);
            
            // The card must be positioned first, because the logo's layout reads rankcard.scale;
            // in the other order the logo would use a stale scale.
            rankcard.SetPositionsOnRotate(IsForProductPage);
            ranklogo.SetPostionsOnRotate(rankcard.scale);

            if (IsForProductPage)
            {
                if (Orientation.IsLandscape)
                {
                    // Half the card's scaled height plus padding. For example, with
                    // ScaleFactorForSteam 1 and a multiplier of 1, a 40-high card at scale 1 gives
                    // 20 + 10 = 30.
                    Loc.Y = ((float)rankcard.DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y * rankcard.scale * 0.5f) + (10 * FlagSettings.ScaleFactorForSteam);
                }
                else
                {
                    Loc.Y = ((float)rankcard.DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y * rankcard.scale * 0.5f) + 5.0f;
                }
                
            }
            else
            {
                if (Orientation.IsLandscape)
                {
                    // Off the product page in landscape, the base height is 170 when the Steam
                    // scale factor is anything other than 1 and 115 otherwise, before the upward
                    // multiplier; portrait uses a flat 90.
                    if(FlagSettings.ScaleFactorForSteam != 1f)
                        Loc.Y = ((float)170.0f * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    else
                        Loc.Y = ((float)115.0f * Sengine.ScreenRatioUpwardsMultiplier.Y);
                }
                else
                {                    
                    Loc.Y = 90.0f;
                }
            }

            if (IsForProductPage)
            {
                rankcard.DrawOrigin.X = 0;
                // The logo origin moves left by half the card's unscaled width, while the card's X
                // origin is zeroed.
                ranklogo.DrawOrigin.X = -rankcard.DrawRect.Width * 0.5f;
            }

            float ScaleFactor = 1;
            // Doubling the height passed in for the product page makes the value below larger for
            // the same card.
            if (IsForProductPage)
                ScaleFactor = 2.0f;


            // Only Y is set. Example: if GetVerticalBetweenObjects returns 65, then 65 / 0.65 *
            // 0.5 = 50, plus 20 gives 70.
            CentreBottomOfSecretZero.Y = (OrientationMath.GetVerticalBetweenObjects((rankcard.DrawRect.Height * ScaleFactor)) / 0.65f) * 0.5f;
            CentreBottomOfSecretZero.Y += 20;
            // This is the card's on-screen width; FRank passes it on as its own return value.
            return rankcard.DrawRect.Width * rankcard.scale;
        }
    }
}
