/*
 * Runs TaldeVanManager's purchase flow against a local game server and the InAppBillingService
 * instance. Each test sets which product was paid with which token, then steps activity results,
 * comms and the manager through Pump until the purchase settles. A purchase is granted only when
 * the store reports payment and the server accepts the token. Granted entries wait in the
 * ready-to-consume list, where the game can hand each one out once and then save it. The tests
 * also cover restoring at start-up a purchase whose answer never came, and a refused purchase that
 * the store still reports as owned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.App;
using Android.Content;
using Com.Android.Vending.Billing;
using GameServer;
using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using TaldeVan;
using TaldeVan.IAP_User;
using TaldeVan.Purchase;
using Xunit;

namespace Tests.TaldeVan
{
    /// <summary>
    /// The activity as MainActivity forwards the purchase screen's answer.
    /// </summary>
    public class ShopActivity : Android.App.Activity
    {
        /// <summary>
        /// Assigned before the manager's Init, so every forwarded purchase result reaches the
        /// manager under test.
        /// </summary>
        public TaldeVanManager Manager;

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The manager, not the activity, interprets the request code, result code and intent.
            Manager.OnActivityResult(requestCode, resultCode, data);
        }
    }

    /// <summary>
    /// Each test: a stand-in server, a logged-in connection handed to TaldeVan, the store as the
    /// game sets it up, and a player with no purchases.
    /// </summary>
    public class PurchaseTests : IDisposable
    {
        /// <summary>
        /// The only product identifier registered with the manager, and the one each test pays for.
        /// </summary>
        const string Pearls = "com.aldezo.mobile.islandfishing.google.pearls1";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own server,
        /// connection, manager and player. Dispose stops the server afterwards.
        /// </summary>
        StandInServer server = new StandInServer();
        SpringCommManager comms = new SpringCommManager();
        ShopActivity activity = new ShopActivity();
        TaldeVanManager manager = new TaldeVanManager();
        IAPUser iapuser = new IAPUser();

        public PurchaseTests()
        {
            // InAppBillingService keeps its state on the type, so it is reset before this test
            // registers any payment.
            InAppBillingService.Reset();
            // Port 0 lets the server pick a free port, which the next line reads back into the
            // address.
            server.Start(0);
            SpringCommManager.ServerAddress = "127.0.0.1:" + server.Port;
            // A new GUID in SubAccID means each test logs in as a distinct account.
            comms.Connect(Servers.LIVE, new Login() { SubAccID = "DIF|" + Guid.NewGuid(), PIXID = "", ATokenID = "" });
            // The connection completes over later pumps, so the setup waits for ConnectedToServer
            // before handing comms to the manager.
            Pump(() => comms.ConnectedToServer);

            activity.Manager = manager;
            // The manager receives the connection and the activity before its product list and
            // package identifiers are set.
            manager.AssignSpringCommManger(comms);
            manager.Init(activity);
            manager.SetUpIdentifiers(new List<string>() { Pearls }, "com.aldezo.desertislandfishing", "com.aldezo.mobile.islandfishing");
        }

        public void Dispose()
        {
            server.Stop();
            // Resetting again keeps this test's payments from reaching the next test.
            InAppBillingService.Reset();
        }

        /// <summary>
        /// Runs game frames: activity results, comms, the purchase manager.
        /// </summary>
        void Pump(Func<bool> done)
        {
            // The loop has a 10 second ceiling, so a purchase that never settles fails the final
            // assert instead of hanging the run.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                // Each pass is one game frame: deliver activity results, pump comms, then update
                // the purchase manager by 0.016 seconds. The 5 ms sleep gives the server time to
                // answer.
                activity.PerformPendingActivityResults();
                comms.PumpAndDump();
                manager.Updatepurchasemanager(0.016f, iapuser);
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        PurchaseState Buy()
        {
            bool blocked;
            // CanMakePurchase must hold before starting, and StartPurchase must not report
            // blocked.
            Assert.True(manager.CanMakePurchase(PurchaseType.NonConsumable));
            manager.StartPurchase(Pearls, PurchaseType.NonConsumable, out blocked, iapuser);
            Assert.False(blocked);
            // The plain GetisStillWaiting is polled until it turns false, and the overload with an
            // out parameter then reads the final state.
            Pump(() => !manager.GetisStillWaiting());
            PurchaseState result;
            manager.GetisStillWaiting(out result);
            return result;
        }

        [Fact]
        public void AnUnpaidPurchaseGrantsNothingAndFails()
        {
            // Without BuyerPays the store reports no payment, so the purchase fails and nothing
            // becomes ready to consume.
            Assert.Equal(PurchaseState.Failed, Buy());
            Assert.Empty(manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser));
        }

        [Fact]
        public void RestoreAtStartGrantsAPaidPurchaseWhoseAnswerNeverCame()
        {
            // Paid on the store in an earlier run that closed before the purchase screen's answer came back.
            InAppBillingService.BuyerPays(Pearls, "token-paid-earlier");
            // The server learns the token before the earlier purchase is replayed, so its
            // validation can accept it.
            server.RegisterPurchaseToken("token-paid-earlier");
            // The flow is launched on a separate activity that forwards nothing. This leaves the
            // store holding the payment while no answer reaches the manager.
            InAppBillingService.Instance.LaunchPurchaseFlow(new Android.App.Activity(), 1001, "com.aldezo.desertislandfishing", Pearls, "inapp");

            // The store is first queried for owned items, then the unconsumed ones are retried
            // with 10 as the retry argument. Pumping lets the server validate the token.
            manager.GetAlreadyPurchasedConsumables(iapuser);
            manager.RetryAllUnconsumedPurchases(iapuser, 10);
            Pump(() => manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser).Count > 0);

            Assert.Single(manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser));
            // A granted restore also marks the manager as waiting to save.
            Assert.True(manager.GetWaitingToSave());
        }

        [Fact]
        public void APaidPurchaseTheServerConfirmsIsGrantedOnceAndSaved()
        {
            InAppBillingService.BuyerPays(Pearls, "token-paid-1");
            server.RegisterPurchaseToken("token-paid-1");

            Assert.Equal(PurchaseState.Purchased, Buy());
            Assert.True(manager.GetWaitingToSave());
            List<PurchaseEntry> ready = manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser);
            Assert.Single(ready);
            Assert.True(manager.GiveStuffToPlayer_localConsume(ready[0], iapuser));
            // Handing out the same entry a second time returns false, so an item is granted only
            // once.
            Assert.False(manager.GiveStuffToPlayer_localConsume(ready[0], iapuser));

            // The saved player keeps it handed out, and the store no longer offers it back.
            SEngine.Writer writer = new SEngine.Writer("iap", true);
            manager.SaveTaldeVanManager(writer, iapuser);
            SEngine.Reader reader = new SEngine.Reader();
            reader.FromString(writer.PrepareAndGetDataToWrite(0));
            IAPUser loaded = new IAPUser();
            // The state is loaded into a new IAPUser, so any result after this comes from the
            // saved data and not from the live iapuser.
            manager.LoadTaldeVanManager(reader, loaded);
            manager.GetAlreadyPurchasedConsumables(loaded);
            manager.RetryAllUnconsumedPurchases(loaded, 10);
            Assert.Empty(manager.GetPurchasesThatAreReadyToConsume_ByGame(loaded));
            Assert.False(manager.GiveStuffToPlayer_localConsume(ready[0], loaded));
        }

        [Fact]
        public void APaidPurchaseTheServerRefusesIsNotGranted()
        {
            // The store holds a payment, but the server was never given this token, so validation
            // refuses it.
            InAppBillingService.BuyerPays(Pearls, "token-never-registered");

            Assert.Equal(PurchaseState.Failed, Buy());
            Assert.Empty(manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser));
        }

        [Fact]
        public void ARefusedPurchaseStillOwnedOnTheStoreIsCheckedAgainAndNotGranted()
        {
            InAppBillingService.BuyerPays(Pearls, "token-never-registered");
            Assert.Equal(PurchaseState.Failed, Buy());

            // Buying the same product again reports AlreadyOwned and leaves one entry in
            // Unvalidated. Pumping until that list is empty shows the entry was checked again, and
            // it is still not granted.
            Assert.Equal(PurchaseState.AlreadyOwned, Buy());
            Assert.Single(iapuser.Unvalidated);
            Pump(() => iapuser.Unvalidated.Count == 0);
            Assert.Empty(manager.GetPurchasesThatAreReadyToConsume_ByGame(iapuser));
        }
    }
}
