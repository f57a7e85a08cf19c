using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
#if MONOMAC || WINDOWS || LINUX
using DifficultySelection;
using MidWinter.DiscordRPC;
#else
using SpringAdvert;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
#endif
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.HeroSelection.HeroInfo;

namespace DesertIslandFishing.PalmPilot
{
    internal class PalmPilotManager
    {
        private BaseDevicePageHandler devicehandler;
        private BGroundPix Bg;
        private PalmStateManager palmstatemanager;
        
        public PalmPilotManager()
        {
            devicehandler = new BaseDevicePageHandler(false);
            Bg = new BGroundPix(); 
            palmstatemanager = new PalmStateManager();            
            
        }        

        public void UpdatePalmPilotManager(float DeltaTime, Player[] players, TaldeVan.TaldeVanManager iapmanager)
        {
            if(Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            bool ForceLerp = palmstatemanager.UpatePalmStateManager(DeltaTime, players, devicehandler.Offset, iapmanager, Bg);
            bool blocktap;
            devicehandler.UpdateBaseDevicePageHandler(DeltaTime, players[0], out blocktap);
            if(ForceLerp == true)
            {
                devicehandler.ForceLerpOff();
            }
        }
        public void DrawPalmPilotManager()
        {
            Bg.DrawBGroundPix(devicehandler.Offset);
            palmstatemanager.DrawPalmStateManager(devicehandler.Offset);
            devicehandler.DrawBaseDevicePageHandler();
        }        

        
        public void SetPositionsOnRotate()
        {
            Bg.SetPositiinsOnRotate();
        }
    }
}
