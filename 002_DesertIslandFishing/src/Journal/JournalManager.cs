/*
 * Runs the journal screen: slides it in, updates and draws its page manager every frame, and
 * slides it off when the device exit is used. When opened from a fishing catch result, it asks the
 * page manager for a single fish view. On exit it then sets GameFlags.LerpOnJournal_AFterCatch.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using TaldeVan;

namespace DesertIslandFishing.Journal
{
    class JournalManager
    {
        LerpHandler_Float lerper;
        Vector2 Offset;
        bool Exiting;
        MobileDeviceFrame device;
        JournalPageManager journalpagemanager;

        internal static FishSetCategory SelectedSet;

        internal static bool LockHournalToSingleFishView;


        public JournalManager(Player player)
        {
            HeldItems.FilterButton.FilterButtonMan.JustCameFromDetailView = false;

            // True only while JournalPageManager is built below; the constructor clears it again
            // at its end.
            LockHournalToSingleFishView = false;
            if (Game1.Previousgamestate == GAMESTATE.FishingGame)
            {
                if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CatchResult)
                {
                    LockHournalToSingleFishView = true;
                }
            }

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024f, 0f, 3f, true);
            Exiting = false;

            Game1.gamestate = GAMESTATE.Journal;

            device = new MobileDeviceFrame();

            // Static, so it is cleared before the page manager is built, which keeps a selection
            // from earlier from carrying over.
            SelectedSet = FishSetCategory.None;
            journalpagemanager = new JournalPageManager(player, device);


            GameHudManager.ShortCutManagerIsSwitchingState = false;

            LockHournalToSingleFishView = false;
        
        }

        public void UpdateJournalManager(float DeltaTime, Player player, FishData fishdata, TaldeVanManager iapmanager)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0f);


            // Updated during the slide too, so the pages move with Offset.
            journalpagemanager.UpdateJournalPageManager(DeltaTime, player, Offset, fishdata, iapmanager);


            if (lerper.Value == 0f && Exiting == false)
            {
                bool ShowOverButHoldOn;
                device.UpdateDevice(Offset, player, DeltaTime, out ShowOverButHoldOn);
                if (MobileDeviceFrame.CheckExitButton(player) || ShowOverButHoldOn)
                {
                    Exiting = true;
                    LerpOff();
                }
            }


            // Runs every frame once the slide-off passes 1024.
            if (Exiting && lerper.Value > 1024f)
            {
                MobileDeviceFrame.DeviceExitComplete();

                if (Game1.Previousgamestate == GAMESTATE.FishingGame)
                {
                    if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CatchResult)
                    {
                        GameFlags.LerpOnJournal_AFterCatch = true;
                    }
                }

               
            }

        }

        void LerpOff()
        {
            lerper.SetLerp(false, 0f, 500f * 3f, 3f, true);
        }


        public void DrawJournalManager()
        {


            journalpagemanager.DrawJournalPageManager(Offset);


            device.DrawDevice(Offset);
        }
    }
}
