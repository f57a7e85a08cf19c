/*
 * Runs the hook-catch stage of a cast. It builds a hook frame and a HooksManager for the dropped
 * fish, and slides them in from above. Each frame it forwards updates to the hooks manager and
 * feeds the manager's redness into the frame. It then reports back through flags on
 * player.livestats and through the return value. Once the hooks report completion, the frame
 * slides back out. A fish escape makes the frame detonate. Rotation changes are caught every
 * update and passed down to every child.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookCatchMiniGameManager
    {
        HookFrame hookframe;
        HookGradientPiece hookGradient;

        Vector2 Location;

        HookMover hookMover;
        HookGameData hookGame;
        bool WillSkipCatch;

        HooksManager hooksV2;

        /// <summary>
        /// Set to true in the constructor, so hooksV2 is the branch that gets built. The update
        /// paths call hooksV2 without checking this flag.
        /// </summary>
        bool UseNewHookGame;

        /// <summary>
        /// Vertical slide factor: at -1 the frame and hooks are drawn 430 units above Location, and
        /// at 0 they sit at Location.
        /// </summary>
        LerpHandler_Float lerper;

        public HookCatchMiniGameManager(GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop, Player player)
        {
            // The drop is stored on the player before anything else and the escape flag is
            // cleared, so later stages read this cast's values.
            player.livestats.FishDropFroLastCast = fishdrop;
            UseNewHookGame = true;
            hookGame = fishdrop.fish.GetHookData();

            hookframe = new HookFrame(hookGame.hooksize);
            hookGradient = new HookGradientPiece();

            Location = new Vector2(512f, 300f);

           
            player.livestats.FishGotAwayOnHookGame = false;

            if (UseNewHookGame)
            {
                hooksV2 = new HookV2.HooksManager(fishdrop, player);
            }
            else {
                            hookMover = new HookMover(hookGame, player, fishdrop);
            }

            // Must run after hooksV2 exists, because SetPositionsOnRotate forwards to it.
            SetPositionsOnRotate();


            WillSkipCatch = false;

            // Non-fish drops (maps, journals, shop and UI icons, adverts, interstitials, surveys
            // and the bait and hook catalogue indices) are marked to skip the catch.
            // WasPerfectForskip exposes this mark to the caller.
            if (fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.FishMap ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.None||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.Journal ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.Pixona ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.TackleBox ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.Aquarium ||
                fishdrop.DropIsInterstitial ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.ShopIcon ||
                fishdrop.DropIsAdvert ||
                fishdrop.fish.THisFishIndex == GameFlags.BaitCataloguIndex ||
                fishdrop.fish.THisFishIndex == GameFlags.ExpertBaitCatalogue ||
                fishdrop.fish.THisFishIndex == GameFlags.HookCatalogueIndex ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.Radar ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.CustomizationIcon ||
                fishdrop.specialdrop == GameController.CatchingMechanic.CatchCalculator.SpecialDrop.RateOurGame_CustomerSurvey)
            {
                WillSkipCatch = true;
            }

            lerper = new LerpHandler_Float();
            // Starts the slide-in from -1 toward 0.
            lerper.SetLerp(true, -1f, 0f, 3f, false);
        }

        /// <summary>
        /// Keeps the hook animation, slide and frame redness moving without reading input or
        /// changing any player stats.
        /// </summary>
        public void SimpleNonInteractiveUpdate(float DeltaTime)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            hooksV2.SimpleUpdate(DeltaTime);


            lerper.UpdateLerpHandler(DeltaTime);

            hookframe.UpdateHookFrame(DeltaTime,hooksV2.GetRedness());
        }


        /// <summary>
        /// Returns true on the frame the hooks manager reports success. It returns false otherwise,
        /// including on completion or escape.
        /// </summary>
        public bool UpdateHookCatchMiniGameManager(float DeltaTime, Player player)
        {
            bool RetValue = false;

            lerper.UpdateLerpHandler(DeltaTime);


            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            hookframe.UpdateHookFrame(DeltaTime, hooksV2.GetRedness());

            if (UseNewHookGame)
            {
               bool found,complete;
               if( hooksV2.UpdateHooksManager(DeltaTime, player,out found,out complete))
                {
                    // With BlockPerfectHook set, a successful hook never counts as a good bite.
                    if (GameFlags.BlockPerfectHook)
                    {
                        player.livestats.GoodBite = false;
                    }


                    RetValue = true;
                }

               if (complete)
               {
                   // The target check makes the slide-out start once, even though complete may
                   // stay true over several frames. The 0.8 second delay holds the finished frame
                   // on screen before it leaves.
                   if (lerper.TargetValue == 0f)
                   {
                       lerper.SetDelay(0.8f);
                       lerper.SetLerp(false, 0f, -1f, 2f, true);
                   }
               }

               // An escaped fish is recorded for later stages and the frame bursts at the fixed
               // centre Location.
               if (found)
               {
                   hookframe.Detonate(Location);

                   player.livestats.FishGotAwayOnHookGame = true;
               }


            }
       

            return RetValue;
        }

        public bool WasPerfectForskip()
        {
            return WillSkipCatch;
        }

        public bool PlayerFailedHookGame()
        {
            return hooksV2.PlayerFailedHookGame();
        }


        public void DrawHookCatchMiniGameManager()
        {
            // Frame and hooks get the same lerp offset, so they slide as one block.
            hookframe.DrawHookFrame(Location + new Vector2(0f, lerper.Value* 430f));

            if (UseNewHookGame)
            {
                hooksV2.DrawHooksManager(Location, new Vector2(0f, lerper.Value * 430f));
            }
            else {
                hookMover.DrawHookMover(Location);
            }
        }

        public void SetPositionsOnRotate()
        {
            hookframe.SetPositionsOnRotate();


            if (UseNewHookGame)
            {
                hooksV2.SetPositionsOnRotate();
            }
            else {
                hookMover.SetPositionsOnRotate();
            }           
        }


    }
}
