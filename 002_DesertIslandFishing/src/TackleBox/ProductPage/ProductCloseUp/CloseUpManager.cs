/*
 * Shows an enlarged view of one product over a translucent grey panel with a close button. The
 * constructor lays everything out. Each update lays it out again if the screen rotated that frame,
 * then passes input to the close button, whose result becomes the update's return value. The draw
 * order puts the panel behind the button and the icon.
 */
using Microsoft.Xna.Framework;
using SEngine.Input;
using SEngine;
using SEngine.Rendering;

using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox.ProductPage.RodInfo;
using DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo;
using DesertIslandFishing.TackleBox.ProductPage.FishSecrets;
using DesertIslandFishing.TackleBox.ProductPage.FishRarityD;

namespace DesertIslandFishing.TackleBox.ProductPage.ProductCloseUp
{
    class CloseUpManager
    {
        GameObject WhiteFrame;
        Vector2 VScale;
        DesertIslandFishing.GeneralUI.SimpleXCLose closeButton;
        CloseUpIcon closeupicon;
        

        public CloseUpManager(DesertIslandFishing.TackleBox.RowContainer.ProductType producttype, Player player,int LocalArrayIndex)
        {
            this.closeupicon = new CloseUpIcon(producttype,player,LocalArrayIndex,false);
            this.closeButton = new GeneralUI.SimpleXCLose();
            this.WhiteFrame = new GameObject();
            this.WhiteFrame.DrawRect = Game1.WHitePixelRect;
            this.WhiteFrame.SetDrawOriginToCentre();
            this.WhiteFrame.SetAlpha(0.7f);
            this.SetPositionsOnRotate();
        }

        public bool UpdateCloseUpManager(Vector2 Offset,Player player)
        {
            if (Orientation.RotationFlippedThisFrame == true)
            {
                this.SetPositionsOnRotate();
            }
            return this.closeButton.UpdateSimpleXCLose(player,Offset);
        }

        public void DrawCloseUpManager(Vector2 Offset) 
        {
            this.WhiteFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, this.VScale);
            this.closeButton.DrawSimpleXCLose(Offset );
            this.closeupicon.DrawCloseUpIcon(Offset,true);
        }

        public void SetPositionsOnRotate() 
        {
            this.closeButton.SetPositionsOnRotate();
            this.closeupicon.SetPositionsOnRotate();
            // The button starts at the panel's top-left corner, given by the device frame's
            // margins, and then moves inward.
            this.closeButton.vLocation = new Vector2(GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace, GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace);

            if (Orientation.IsLandscape)
            {
                this.closeButton.vLocation += new Vector2(70, 190);
            }
            else 
            {
                this.closeButton.vLocation += new Vector2(100, 130);
            }


            // The panel fills the 1024 by 768 reference screen minus the margin on both sides; for
            // example, LeftSpace 100 gives a width of 824. Centred at half the reference
            // resolution, it leaves equal margins.
            this.VScale = new Vector2(1024 - (GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace*2), 768 - (GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace * 2));
            this.WhiteFrame.SetAllColours(0.7f, 0.7f, 0.7f);
            this.WhiteFrame.vLocation = Sengine.ReferenceScreenRes * 0.5f;
            // This is set after closeupicon.SetPositionsOnRotate, so centring the icon on the
            // panel overrides any location that call gave it.
            this.closeupicon.vLocation = this.WhiteFrame.vLocation;
        }
    }
}
