/*
 * Wraps a gold counter in a vertical slide. The constructor parks it at -200. When an update sees
 * the wanted visibility change, it retargets the lerp from its current value to 0 when shown, or
 * back to -200 when hidden, so a reversal in mid-slide carries on from where it is. At draw time
 * the lerp value is added to the fixed spot under the task bar.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD.Gold;

namespace DesertIslandFishing.FishMap.FishMapHeading
{
    /// <summary>
    /// The small gold counter shown inside device screens, under the task bar. It slides up out
    /// of view while not shown.
    /// </summary>
    class MiniGoldDisplay
    {
        public GoldCounter golddisplay;
        LerpHandler_Float lerper;
        bool Showing;
        Vector2 Location;

        public MiniGoldDisplay(Player player)
        {
            golddisplay = new GoldCounter(player);
            golddisplay.SetAsAmazonian();
            lerper = new LerpHandler_Float();
            // The lerp starts and ends at -200, so the counter begins hidden with nothing to
            // animate.
            lerper.SetLerp(true, -200f, -200f, 3f);
            Showing = false;
            SetPositionOnRotate(player);
        }

        public void UpdateMiniGoldDisplay(bool Show, float DeltaTime, Player player)
        {
            if (Show != Showing)
            {
                Showing = Show;
                lerper.SetLerp(false, lerper.Value, Show ? 0f : -200f, 3f);
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // The gold counter keeps updating even while it is slid out of view.
            golddisplay.UpdateGoldCounter(DeltaTime, player, true);
        }

        public void DraweMiniGoldDisplay(Vector2 Offset)
        {
            golddisplay.DrawGoldCounter(Offset + Location + new Vector2(0f, lerper.Value));
        }

        public void SetPositionOnRotate(Player player)
        {
            golddisplay.SetPositionOnRotate(player, true);
            Location = new Vector2(MobileDeviceFrame.LeftSpace + 10f, MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight + 15f);
        }
    }
}
