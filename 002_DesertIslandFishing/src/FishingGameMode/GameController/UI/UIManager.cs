/*
 * Owns a coin shower, a depth counter and a bite message, passes fishing events on to them, and
 * updates and draws them each frame. The static AddCoinShower lets code without an instance queue
 * coins at a world position. The next UpdateUIManager spends that queued total in one explosion
 * and resets it. A catch where the fish did not escape shakes the camera, gives the player coins,
 * and bursts those coins and a splash at the hero's rod tip.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GeneralUI.Coins;
using SEngine;
using DesertIslandFishing.FishingGameMode.GameController.DepthCounter;
using DesertIslandFishing.Game.World.Ocean;

namespace DesertIslandFishing.FishingGameMode.GameController.UI
{
    class UIManager
    {
        /// <summary>
        /// Static, so coins queued through AddCoinShower pile up across every instance until the
        /// next update spends them.
        /// </summary>
        static int CoinCount;
        /// <summary>
        /// Only the latest position is kept, so several calls in one frame all burst at the last
        /// one.
        /// </summary>
        static Vector2 DronePos;

        CoinShower coinshower;
        DepthCounterManager depthcountermanager;
        BiteMessage biteessage;
        public UIManager(Player player)
        {
            coinshower = new CoinShower();
            depthcountermanager = new DepthCounterManager();
            depthcountermanager.bActive = false;
        }

        /// <summary>
        /// Example: calls of 5 coins at A and then 3 coins at B before an update give one 8-coin
        /// explosion at B.
        /// </summary>
        internal static void AddCoinShower(Vector2 WorldPos, int _CoinCount)
        {
            DronePos = WorldPos;
            CoinCount += _CoinCount;
        }

        public void CatchFishOrBreak(bool WasCatch, bool FishEscaped, Player player)
        {
            // The counter is told about every catch or break, whatever the outcome.
            depthcountermanager.CatchOrBreak();

            if (WasCatch && (!FishEscaped))
            {
                CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f);
                // Next's upper bound is exclusive, so the reward is 10 to 19 coins, and the same
                // amount drives the visual burst.
                int Amount = Game1.Rnd.Next(10, 20);
                player.inventory.GiveCoins(Amount);
                coinshower.CreateExplosion(WorldRenderer.WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].GetEndOfRodPositionInWorldSpace(), Amount);
                OceanRenderer.oceanparticls.DoSPlash(Game1.Rnd.Next(20, 40), WorldRenderer.WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].GetEndOfRodPositionInWorldSpace());
            }

            // Null until the first Bite; after exit the message is kept, so update and draw keep
            // running it until the next Bite replaces it.
            if (biteessage != null)
                biteessage.ExitNowIfNotAlready();
        }


        public void Perfect()
        {
            biteessage.Perfect();
        }

        public bool DepthReached()
        {
            return depthcountermanager.DepthReached();
        }

        public void CastHasHappened(Player player, int CurrentDepth)
        {
            depthcountermanager.Cast(CurrentDepth);
        }

        public void Bite()
        {
            // Each bite makes a new message and drops the previous one.
            biteessage = new BiteMessage();
        }

        public void UpdateUIManager(float DeltaTime, Player player)
        {
            // Flushing here turns all coins queued since the last frame into a single explosion.
            if (CoinCount > 0)
            {
                coinshower.CreateExplosion(DronePos, CoinCount, true);
                CoinCount = 0;
            }

            coinshower.UpdateCoinShower(DeltaTime);
            depthcountermanager.UpdateDepthCounterManager(DeltaTime, player);

            if (biteessage != null)
                biteessage.UpdateBiteMessage(DeltaTime);
        }


        public void DrawUIManager()
        {
            coinshower.DrawnCoinShower();
            depthcountermanager.DrawDepthCounterManager();

            if (biteessage != null)
                biteessage.DrawBiteMessage();
        }
    }
}
