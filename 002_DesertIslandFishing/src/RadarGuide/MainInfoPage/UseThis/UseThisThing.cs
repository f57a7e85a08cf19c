/*
 * One row of a checklist panel: a coloured bar inside a border bar, a tick button, and a
 * MiniButtonPanel holding the row's text and action button. The constructor picks the colour and
 * tick state from whether the row is an advert or already correct. SetPositionsOnRotate lays the
 * row out and advances a shared height for the next row. Update and draw pass through to the panel
 * with the row's position.
 */
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
    internal class UseThisThing : GameObject
    {
        public UseThisThing(bool CorrectThingIsSelected, string DescriptorString, bool IsAdvert)
        {
            // Only the local copy is upper-cased before it is handed to the panel.
            DescriptorString = DescriptorString.ToUpper();
            
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            
            // An advert row never starts ticked, whatever CorrectThingIsSelected says.
            if (IsAdvert == true)
            {
                tickbutton = new TickButton(false);
            }
            else
            {
                tickbutton = new TickButton(CorrectThingIsSelected);
            }
            
            
            minibuttonpanel = new MiniButtonPanel(DescriptorString);

            IsChecked = false;
            
          
            Outer = new GameObject();
            Outer.DrawRect =  Game1.WHitePixelRect;
            Outer.SetDrawOriginToCentre();
            
            if (IsAdvert == true)
            {
                SetAllColours(1f,0.6f, 0.1f);
            }
            else
            {
                if (CorrectThingIsSelected == false)
                {
                    SetAllColours(0.8f, 0.6f, 0.6f);
                }
                else
                {
                    SetToTick();                
                }
            }
            Outer.SetAllColours(0.2f, 0.2f, 0.8f);        
        }

        public void SetNewString(string DescriptorString)
        {
            DescriptorString = DescriptorString.ToUpper();
            minibuttonpanel.SetNewString(DescriptorString);
        }

        /// <summary>
        /// Turns the panel's button into a collect button that stays active even on a ticked row.
        /// </summary>
        public void SetForJournal()
        {
            minibuttonpanel.SetUpAsTrade();
        }
        
        /// <summary>
        /// Ticking also sets IsChecked, which stops the panel's button from taking input or being
        /// drawn unless SetForJournal has forced it.
        /// </summary>
        public void SetToTick()
        {
            SetAllColours(0.6f, 0.8f, 0.6f);
            tickbutton.SetToTick();
            IsChecked = true;
        }
        
        public bool UpdateUseThisThing(Vector2 Offset, Player player, float DeltaTime)
        {
            return minibuttonpanel.UpdateMiniButtonPanel(player, Offset + vLocation, DeltaTime, IsChecked);
        }
        
        public void DrawUseThisThing(Vector2 Offset)
        {
            // The outer bar is drawn at vLocation enlarged by Buffer; the inner bar's Draw adds its
            // own vLocation.
            Outer.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, Buffer + vscale);
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vscale);
            
            
            // Subtracting PortraitOffset, whose X is negative, places the tick right of the row
            // centre. With a multiplier of 1, PortraitOffset.X is -400 and the tick lands 400 to
            // the right.
            tickbutton.DrawTickButton(Offset + vLocation - PortraitOffset);
            minibuttonpanel.DrawMiniButtonPanel(Offset + vLocation, IsChecked);
        }
        
        public void SetPositionsOnRotate(ref float XHeight)
        {
            
            //get the final component offsets, taking into account the bufer      
            
            PortraitOffset = new Vector2(-400,0);
            // PortraitOffset.X ends as -400 + 140 × (multiplier − 1), so it stays at -400 when the
            // multiplier is 1 and rises as the multiplier grows.
            float XOffset = 140;
            PortraitOffset.X += XOffset * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            PortraitOffset.X -= XOffset;
            
            tickbutton.SetPositionsOnRotate();
            
            // On entry XHeight is the row's top. The row is centred in its span, and XHeight is
            // advanced past it for the next row. Example: XHeight 100, vscale.Y 130 and Buffer.Y 5
            // give vLocation.Y 172.5 and a new XHeight of 245.
            vLocation.Y = XHeight;
            vLocation.X = 512;
            
      
            
            Buffer = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5,5), true,true, true);
            // Only the border's horizontal margin is adjusted, by the landscape ratio in landscape
            // or by the portrait widening factor otherwise.
            if (Orientation.IsLandscape)
            {
                Buffer.X *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {            
                Buffer.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            
            vscale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(800,133.33319f), true, true, true);
            
            vscale.X *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            XHeight += vscale.Y + (Buffer.Y * 3);
            vLocation.Y += (vscale.Y+ (Buffer.Y*3))*0.5f;
         
            minibuttonpanel.SetPositionssOnRotate(IsChecked);
        }
        

        
        Vector2 vscale; //size

        TickButton tickbutton;
        
        public Vector2 PortraitOffset;
        
        Vector2 Buffer;
        GameObject Outer;
        
      
        public MiniButtonPanel minibuttonpanel;
        
        bool IsChecked;
        
    }
    
   
}
