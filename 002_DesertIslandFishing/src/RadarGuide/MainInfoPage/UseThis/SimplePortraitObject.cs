/*
 * Draws one icon (a hero, journal, bait, rod or device) inside a product frame. A SetAs method
 * picks the texture, rectangle and BaseScale, and SetPositionsOnRotate turns BaseScale into the
 * current scale. DrawSimplePortraitObject draws the frame first and then the icon on top of it at
 * the same offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Heroes;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Rods;
using DesertIslandFishing.TackleBox.RowContainer.Products;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
    internal class SimplePortraitObject : GameObject
    {
        public SimplePortraitObject()
        {
            productframe = new ProductFrame();
        }

        public void SetAsHero(Hero_Or_FriendName herotouse)
        {
            float TimeInAnim;
            int NumberofFramesinAnim;
            DrawRect = HeroData.GetHeroRectangle(herotouse, AnimationType.Standing, out NumberofFramesinAnim, out NumberofFramesinAnim, out TimeInAnim);
            texture = AssetContainer.SpriteSheet;
            SetDrawOriginToCentre();
            BaseScale = 4; 
        }
            /// <summary>
            /// Sets scale directly instead of BaseScale, so a later SetPositionsOnRotate recomputes
            /// scale from whatever BaseScale holds.
            /// </summary>
            public void SetAsJournal()
        {
            DrawRect = IconButtonData.GetIconRect(IconButtonType.Journal, false);
            SetDrawOriginToCentre();
            scale = 2f;
            texture = AssetContainer.SpriteSheet;
        }       
        
        public void SetAsBait(int BaitIndex, Player player)
        {
            
            // An index of -1 draws a fixed banner-sheet image at a smaller base scale; any other
            // index takes the bait's small rectangle from the bait table.
            if (BaitIndex == -1)
            {
                //ihs ios flakes;
                texture = AssetContainer.BannerSheet;
                DrawRect = new Rectangle(599, 314, 40, 40);
                BaseScale = 3f;
            }
            else
            {
                DrawRect = player.livestats.hookbaitdata.Baits[BaitIndex].GetSmallRectangle();
                texture = AssetContainer.BaitSheet;
                BaseScale = 4f;
            }
            SetDrawOriginToCentre();
         
        }
        
        public void SetUpAsRod(int Index)
        {
            DrawRect = RodData.rod_entries[Index].IconRect;
            texture = AssetContainer.RodSheet_StartigRod;
            BaseScale = 4f;
            SetDrawOriginToCentre();
        }
        
        public void SetAsTinyTV()
        {
            DrawRect = new Rectangle (342,199,   21, 26);
            texture = AssetContainer.Device;
            BaseScale = 4f;
            SetDrawOriginToCentre();
        }

        public void DrawSimplePortraitObject(Vector2 Offset)
        {
            productframe.DrawProductFrame(Offset);
            Draw(AssetContainer.pointspritebatch, texture, Offset);         
        }
        
        /// <summary>
        /// Call this after a SetAs method, since scale is computed from the BaseScale that method
        /// set.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            productframe.SetPositionsOnRotate(true);
            scale = OrientationMath.GetScaleToMatchRotation(BaseScale, false);
        }
        
        
        ProductFrame productframe;
        Texture2D texture;
        
        float BaseScale;     
    }
    
    
    
    
}
