/*
 * Presents one candidate catch as a swipeable card. SetNewFish fills the card frame and its parts
 * (fish icon, tick and cross, strength bar, bait, rarity, foil shine, new marker, early-catch
 * multiplier and radar marker) from a FishDrop, and decides whether tick and cross are available.
 * Each frame the update places and tilts the card by the horizontal drag distance, reports tick
 * and cross presses and hovers, and maps catch and pass input onto whichever button is active. All
 * cards share one static WatchForCashRenderer, which slides on for money adverts.
 * SetPositionsOnRotate must follow SetNewFish, because it lays out the bait manager that
 * SetNewFish creates.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.WatchForCash;
using DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents;
using DesertIslandFishing.Journal;
using DesertIslandFishing.RadarGuide;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using SEngine;
using DesertIslandFishing.FishingGameMode;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.TindBagel
{
    class TindCard:SEngine.GameObject
    {
        Boolean IsMoneyCard;
        Vector2 vScale;
        TincardFish fish;
        public TickAndCross Tick;
        TickAndCross Cross;
        Boolean SwipeRightOnly;
        Strength_Bar strenthbar;
        /// <summary>
        /// Static and shared, so every card drives the same banner; the banner's own per-frame
        /// flags keep it to one update and one draw per frame.
        /// </summary>
        internal static WatchForCashRenderer watchforcashrenderer = new WatchForCashRenderer();
        BaitManager baitmanager;
        Boolean IsFoilCard;
        TindFoilAnimator foilanimator;
        TindNew newrenderer;
        public Boolean HasNoLeftSwipe;
        RarityRenderer rarityrenderer;
        EarlyCatchMultiplier earlycatchmult;
        MiniRadarIcon miniradaricon;


        public TindCard()
        {
            fish = new TincardFish();
            SwipeRightOnly = false;
            Tick = new TickAndCross(true);
            Cross = new TickAndCross(false);
            strenthbar = new Strength_Bar();
            foilanimator = new TindFoilAnimator();
            rarityrenderer = new RarityRenderer();
            newrenderer = new TindNew();
            earlycatchmult = new EarlyCatchMultiplier();
            miniradaricon = new MiniRadarIcon(false);
        }
        void SetUpCard(Boolean IsFilCard)
        {
            // Plain card frame; SetNewFish passes true for foil or ultra-rare fish to get the
            // second frame.
            this.DrawRect = new Rectangle(352, 844, 151, 180);
            foilanimator.bActive = false;
            if (IsFilCard)
            {
                this.DrawRect = new Rectangle(352, 663, 151, 180);
            }
            SetDrawOriginToCentre();
        }
        public void SetNewFish(FishDrop fishdrop, Player player, Boolean IsLastCard, out Boolean ThisIsTheLastCardButItIsABlockedFoildCard)
        {
            IsMoneyCard = false;
            // Only a drop that is both an advert and a money advert makes a money card.
            if (fishdrop.DropIsAdvert && fishdrop.MoneyAdvert)
            {
                IsMoneyCard = true;
            }
            ThisIsTheLastCardButItIsABlockedFoildCard = false;
            HasNoLeftSwipe = false;
            IsFoilCard = fishdrop.fish.IsFoil;
            // Ultra-rare fish get the foil frame, but the foil animator is switched on only for
            // true foil fish.
            SetUpCard(IsFoilCard || fishdrop.fish.GetRarity() == FishRarity.UltraRare);
            strenthbar.SetSTrength(fishdrop, player);
            fish.SetFish(fishdrop.fish, player);
            baitmanager = new BaitManager(fishdrop.fish.THisFishIndex, player, IsFoilCard);
            newrenderer.SetNewFish(!player.collection.collectionentries[fishdrop.fish.THisFishIndex].HasBeenCaughtAtLeastOnce());
            Tick.bActive = true;
            Cross.bActive = true;

            // The radar marker is shown only when this fish is the radar target and the player
            // does not already hold the full set.
            if (fishdrop.FishIndex == Radar_BestFish.FishIndexForRadarTarget && !Radar_BestFish.HoldingFullSet)
            {
                miniradaricon.SetActive(true);
            }
            else
            {
                miniradaricon.SetActive(false);
            }


            foilanimator.bActive = IsFoilCard;
            if (IsFoilCard)
            {
                // A foil fish the current bait cannot catch loses its tick and is flagged
                // HasNoLeftSwipe; if it is also the last card, the out parameter reports this.
                if (!baitmanager.CanCatchThisFoil)
                {
                    Tick.bActive = false;
                    HasNoLeftSwipe = true;
                    if (IsLastCard)
                    {
                        ThisIsTheLastCardButItIsABlockedFoildCard = true;
                    }
                }
            }
            // The cross is disabled on the last card and for the two catalogue indices in
            // GameFlags, so those cards cannot be passed.
            if (IsLastCard || fishdrop.fish.THisFishIndex == GameFlags.HookCatalogueIndex || fishdrop.fish.THisFishIndex == GameFlags.ExpertBaitCatalogue)
            {
                Cross.bActive = false;
            }
            rarityrenderer.SetNewFish(fishdrop.fish);
            // The multiplier badge is shown only while at least one multiplied catch remains.
            if (player.collection.collectionentries[fishdrop.fish.THisFishIndex].GetMultiplierCatchesLeftUnvallidated(player) > 0)
            {
                earlycatchmult.Activate(player.collection.collectionentries[fishdrop.fish.THisFishIndex].GetMultiplier(player));
                earlycatchmult.bActive = true;
            }
            else
            {
                earlycatchmult.bActive = false;
            }
        }
        public void FlashWhite(Boolean IsTick)
        {
            if (IsTick)
            {
                Tick.StartFlashing();
            }
            else
            {
                Cross.StartFlashing();
            }
        }
        public void UpdateTindCard(Player player, float XDragLength, Vector2 Offset, out Boolean PressedTick, out Boolean PressedCross, float DeltaTime, out Boolean MouseOverTick, out Boolean MouseOverCross)
        {
            // Runs every frame, so both the player's MoneyAdvert flag and the banner direction
            // follow the current card.
            if (IsMoneyCard)
            {
                player.livestats.MoneyAdvert = true;
                watchforcashrenderer.LerpOn();
            }
            else
            {
                player.livestats.MoneyAdvert = false;
                watchforcashrenderer.LerpOff();
            }
            // Example: a drag of 200 puts the card at X 712 with rotation 0.2; a drag of -200
            // gives X 312 and -0.2.
            vLocation.X = 512f + XDragLength;
            Rotation = XDragLength * 0.001f;
            // Offset now holds the card's screen position, which the tick and cross use for hit
            // testing.
            Offset += vLocation;
            PressedTick = Tick.UpdateTickAndCross(player, Offset, XDragLength, out MouseOverTick);
            PressedCross = Cross.UpdateTickAndCross(player, Offset, XDragLength, out MouseOverCross);

            // Catch input is checked first and wins when both are pressed; each one counts only if
            // its button is active.
            if (player.inputmap.TindragCatch && Tick.bActive)
            {
                PressedTick = true;
            }
            else if (player.inputmap.TindragPass && Cross.bActive)
            {
                PressedCross = true;
            }
            if (watchforcashrenderer != null)
            {
                watchforcashrenderer.UpdateWatchForCashRenderer(DeltaTime, player);
            }
            foilanimator.UpdateTindFoilAnimator(DeltaTime);
            newrenderer.UpdateTindNew();
        }
        public void SetSwipeRightOnly()
        {
            SwipeRightOnly = true;
        }
        public void CommitToSwipe()
        {
            if (watchforcashrenderer != null)
            {
                watchforcashrenderer.LerpOff();
            }
        }
        public void DrawTindCard(float XDragLength, Vector2 Offset, Boolean DrawFishOnly = false)
        {
            // Placement is recomputed here so the drawn card matches the drag value passed in,
            // even without a matching update.
            vLocation.X = 512f + XDragLength;
            Rotation = XDragLength * 0.001f;
            if (!DrawFishOnly)
            {
                
                // With DrawFishOnly the card frame and every overlay are skipped, leaving only the
                // fish icon and the banner.
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset); 
            }
            fish.DrawTincardFish(vLocation + Offset, Rotation);
            if (watchforcashrenderer != null)
            {
                // The banner is drawn after the fish and before the overlays, so the tick, cross
                // and other parts appear above it.
                watchforcashrenderer.DrawWatchForCashRenderer();
            }
            if (!DrawFishOnly)
            {
                Tick.DrawTickAndCross(vLocation + Offset, Rotation);
                Cross.DrawTickAndCross(vLocation + Offset, Rotation);
                strenthbar.DrawStrength_Bar(vLocation + Offset, Rotation);
                baitmanager.DrawBaitManager(vLocation + Offset, Rotation);
                rarityrenderer.DrawRarityRenderer(vLocation + Offset, Rotation);
                foilanimator.DrawTindFoilAnimator(vLocation + Offset, Rotation);
                newrenderer.DrawTindNew(vLocation + Offset, Rotation);
                earlycatchmult.DrawEarlyCatchMultiplier(vLocation + Offset, Rotation);
                miniradaricon.DrawMiniRadarIcon(vLocation + Offset, Rotation);
            }
        }
        public void SetPositionsOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(3f);
            // RedundantScale stays 1 except in landscape when the FlagSettings scale factor is not
            // 1.
            float RedundantScale = 1f;
            if (!Orientation.IsLandscape)
            {
                vScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                vScale.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                if (FlagSettings.ScaleFactorForSteam != 1)
                {
                    RedundantScale *= FlagSettings.extraScaleForTindCard * FlagSettings.ScaleFactorForSteam;
                    // Example: with a factor of 1.2 and an extra card scale of 1.1, RedundantScale
                    // is 1.32 and the card scale is further multiplied by the ratio reduction
                    // times 1.32.
                    scale *= Sengine.ScreenRationReductionMultiplier.Y * RedundantScale;
                }
            }

            if (watchforcashrenderer != null)
            {
                watchforcashrenderer.SetPositionsOnRotate();
            }

            if (Orientation.IsLandscape)
            {
                // The card sits 74 units above the screen centre; in landscape that lift is scaled
                // the same way as the card.
                vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f - 74f * Sengine.ScreenRationReductionMultiplier.Y * RedundantScale);
            }
            else
            {
                vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f - 74f);
            }
            // Each part gets RedundantScale or the card's final scale, depending on which one its
            // own layout method takes.
            fish.SetPocitionsOnRotate(RedundantScale);
            Tick.SetPositionOnRotate(RedundantScale);
            Cross.SetPositionOnRotate(RedundantScale);
            strenthbar.SetPositionsOnRotate(RedundantScale);
            foilanimator.SetPositionsOnRotate(scale);
            baitmanager.SetPositionsOnRotate(true, RedundantScale);
            rarityrenderer.SetPositionsOnRotate(scale);
            newrenderer.SetPositionsOnRotate(scale);
            earlycatchmult.SetPositionsOnRotate(scale);
            miniradaricon.SetPositionsOnRotateTinderCard(scale);
        }
    }
}
