/*
 * Shows a summary page for one fish in an aquarium slot, made of a background, the fish's current
 * state and a device-style page handler whose offset slides all three together. Each frame the
 * handler is updated before the fish state, so the state reads the current offset. A request to
 * remove the tank forces the page to slide off. The update returns the shared static
 * FrameJustExiited, which the constructor clears.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.PlayerDir.AquariumState;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer
{
    class TankSummary {
        CurrentFishState currentfishsummary;
        BGroundPix Bg;
        BaseDevicePageHandler devicehandler;


        internal static Vector3 BGClr = new Vector3(0.95f, 0.95f, 0.85f);
        internal static Vector3 TextCly = new Vector3(0.1f, 0.1f, 0.1f);

        /// <summary>
        /// Static, so it is shared by every summary; the constructor resets it, so each new page
        /// starts as not exited.
        /// </summary>
        internal static bool FrameJustExiited;
        public TankSummary(int Slot, int SubIndexPressed, Player player)
        {
            FrameJustExiited = false;
            Bg = new BGroundPix();
            devicehandler = new BaseDevicePageHandler(false);
            devicehandler.DisableTopBarShortcuts();
            currentfishsummary = new CurrentFishState(player, player.aquariumstatus.GetAquaium(Slot), SubIndexPressed);

        }
        public bool UpdateTankSummary(Player player, float DeltaTime, out bool RemoveTank)
        {
            bool v = false;
            // Updated first so that devicehandler.Offset is current when the fish state reads it
            // on the next line.
            devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out v);
            currentfishsummary.UpdteCurrentFishState(player, DeltaTime, devicehandler.Offset, out RemoveTank);

            // RemoveTank comes from the fish state; when it is set, the page handler is forced to
            // lerp off screen.
            if(RemoveTank)
            {
                devicehandler.ForceLerpOff();
            }

            return FrameJustExiited;
        }
        /// <summary>
        /// Drawn in order: background, then fish state, then the page handler on top, all at the
        /// same offset.
        /// </summary>
        public void DrawTankSummary()
        {
            Bg.DrawBGroundPix(devicehandler.Offset);
            currentfishsummary.DrawCurrentFishState(devicehandler.Offset);
            devicehandler.DrawBaseDevicePageHandler();
        }
        public void SetPositionsOnRotate()
        {

            Bg.SetPositiinsOnRotate();
            currentfishsummary.SetPositionsOnRotte();
        }
    }
}
