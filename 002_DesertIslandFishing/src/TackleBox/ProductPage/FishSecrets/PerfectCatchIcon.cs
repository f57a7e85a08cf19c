/*
 * A small sprite for one perfect-catch hint: either a bait or hook picture from the bait sheet, or
 * a faded question mark from the device texture. The owner builds it for a bait or hook, may call
 * SetAsQuestionMark to swap it, and then calls SetPositionsOnRotate, whose scale depends on which
 * of the two it is.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    class PerfectCatchIcon : GameObject
    {
        bool IsQuestionMark;
        Texture2D texturetoDrawWith;
        public PerfectCatchIcon(bool _IsQuestionMark) 
        {
             
        }

        public bool GetIsQuestionMark() 
        {
            return this.IsQuestionMark;
        }


        public PerfectCatchIcon(int BaitOrHookIndex, bool IsBait, Player player) 
        {

            this.texturetoDrawWith = AssetContainer.BaitSheet;
            if (IsBait)
            {
                DrawRect = player.livestats.hookbaitdata.Baits[BaitOrHookIndex].GetSmallRectangle();
            }
            else
                DrawRect = player.livestats.hookbaitdata.Hooks[BaitOrHookIndex].GetSmallRectangle();

            // The origin is moved 8 source pixels above the centre, which draws the sprite lower
            // relative to its location.
            this.SetDrawOriginToCentre();
            this.DrawOrigin.Y -= 8;

        }

        public void SetAsQuestionMark() 
        {
            this.texturetoDrawWith = AssetContainer.Device;
             // QuestionMark is static data that MiniIcon also uses.
             this.DrawRect = QuestionMark;
             this.IsQuestionMark = true;
             this.SetDrawOriginToCentre();
             this.DrawOrigin.Y -= 4;
             SetAlpha(0.3f);
        }


        internal static Rectangle QuestionMark = new Rectangle(66,59, 10, 15);

        public void UpdatePerfectCatchIcon(Vector2 Offset, Player player) 
        {
        
        }

        public void DrawPerfectCatchIcon(Vector2 Offset) 
        {
            
            
                this.Draw(AssetContainer.pointspritebatch,this.texturetoDrawWith, Offset);
            
            
            


        }

        public void SetPositionsOnRotate( float Ypos,bool forTindCard = false, float scaleModifier = 1) 
        {
            float Extrascale = 1;
            if (Orientation.IsLandscape)
            {
                Extrascale = scaleModifier;
            }


            if (IsQuestionMark)
            {
                // A question mark uses base scale 3 and a bait or hook uses 2. In landscape the
                // base is multiplied by scaleModifier (for example, 3 × 1.8 = 5.4), and the result
                // is then scaled by the screen-ratio reduction.
                this.scale = OrientationMath.GetScaleToMatchRotation( 3 * Extrascale, false);
            }
            else 
            {
                
                scale = OrientationMath.GetScaleToMatchRotation(2 * Extrascale, false);
            }

            if (Orientation.IsLandscape)
            {
                scale *= Sengine.ScreenRationReductionMultiplier.Y;
            }
        }
        
        
    }
}
