/*
 * Slides a mobile-device frame in from the right, runs it while it sits at rest, and slides it
 * back out when the player asks to leave. One LerpHandler_Float drives the horizontal offset: 1024
 * down to 0 on entry, then 0 up to 1500 on exit. Device input is handled only at offset 0 while
 * not exiting. The static OnExit callback runs once when the exit slide passes 1024.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.GameHUD;


namespace DesertIslandFishing.GeneralUI.DeviceStuff
{
    class BaseDevicePageHandler
    {
        MobileDeviceFrame device;

        public LerpHandler_Float lerper;
        public Vector2 Offset;

        bool Exiting;
        public bool BlockExit;

        /// <summary>
        /// Static, so it is shared by every handler; it is cleared after being invoked so it fires
        /// once.
        /// </summary>
        public static Action OnExit;

        public BaseDevicePageHandler(bool _BlockExit = false)
        {
            BlockExit = _BlockExit;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 3, true);
            Exiting = false;

            device = new MobileDeviceFrame();
            // Each new device page clears the HUD shortcut switching flag.
            GameHudManager.ShortCutManagerIsSwitchingState = false;
            Offset = new Vector2(lerper.Value, 0);

        }

        public void UpdateBaseDevicePageHandler(float DeltaTime, Player player, out bool TriedToExitButBlocked)
        {
            TriedToExitButBlocked = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);

            // Device input is handled only after the slide-in has fully reached 0.
            if ((lerper.Value == 0)
            )
            {
                if (Exiting == false)
                {

                    bool forceExitFromShortCut;
                    device.UpdateDevice(Offset, player, DeltaTime, out forceExitFromShortCut);

                    if ((MobileDeviceFrame.CheckExitButton(player) == true)
                        | (forceExitFromShortCut == true)
                    )
                    {
                        // An exit is refused when this instance blocks exits or the global device
                        // flag does; the caller learns of it through TriedToExitButBlocked.
                        if (BlockExit == true || GameFlags.BlockExitFromDevice == true)
                        {
                            TriedToExitButBlocked = true;
                        }
                        else
                        {
                            Exiting = true;
                            LerpOff();
                        }
                    }
                }
            }

            // Exit is treated as complete at 1024, one screen width, before the lerp reaches its
            // 1500 end.
            if ((Exiting == true) && (lerper.Value >= 1024))
            {
                MobileDeviceFrame.DeviceExitComplete();

                if (OnExit != null)
                { 
                    OnExit();
                    OnExit = null;
                }
        }
        }

        public void ForceLerpOff()
        {
            Exiting = true;
            LerpOff();
        }



        public void LerpOff()
        {
            // Slides from 0 toward 1500 so the frame is fully off screen by the 1024 completion
            // point.
            lerper.SetLerp(false, 0, 1500, 3, true);

        }

        public void DrawBaseDevicePageHandler()
        {
            device.DrawDevice(Offset);
        }

        public void ForcePressShortCut(IconButtonType shortcut)
        {
            device.ForcePressShortCut(shortcut);
        }

        public void DisableTopBarShortcuts()
        {
            device.DisableAllTopBarShortcuts();
        }
    }
}
