/*
 * Draws a hero-specific desktop background sprite. The source rectangle comes from the selected
 * hero, or from a fixed hero with a colour tint when no player is given. SetPositionsOnRotate pins
 * the sprite just inside the device frame's top-left corner and picks its scale for the current
 * orientation.
 */
using SEngine;
using DesertIslandFishing.Heroes;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.IconsScreen
{
    class DesktopBG: GameObject
    {
        Post_Data.Hero_Or_FriendName thishero;
        public DesktopBG(Player player):base()
        {            
            thishero = player.herocontainer.GetSelectedHero();
            DrawRect = HeroData.GetDesktop(thishero);    
        }

        public DesktopBG():base()
        {            
            DrawRect = HeroData.GetDesktop(Post_Data.Hero_Or_FriendName.AlexSelkirk);  
            SetAllColours(0,0.4f,0.2f);
        }

        public void DrawDesktopBG(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset);
        }

        public void SetPositionsOnRotate()
        {
            // The rectangle is looked up again on each rotate. With the parameterless constructor,
            // thishero keeps its default enum value here.
            DrawRect = HeroData.GetDesktop(thishero);  
            vLocation.X = MobileDeviceFrame.LeftSpace-1;
            vLocation.Y = MobileDeviceFrame.TopSpace-1;
            scale = 3;
            // In landscape the scale is 3 and is then doubled to 6. In portrait, the
            // rotation-matched value of 3 is doubled instead.
            if (!Orientation.IsLandscape) scale = OrientationMath.GetScaleToMatchRotation(3, false);
            scale *= 2; 
        }
    }
}
