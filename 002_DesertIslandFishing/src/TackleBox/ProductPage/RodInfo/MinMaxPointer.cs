/*
 * A marker with a value label for one end of a depth range, either min or max, each with its own
 * sprite and both drawn in black. SetPositionsOnRotate sets the scales and places the marker below
 * its owner's origin. The max marker is then pushed right towards the far end of the range, by
 * different distances for portrait, landscape and the fish-location panel.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage.RodInfo
{
     class MinMaxPointer : GameObject
    {

        GameObject TextObject;
        String ValueSTring;
        bool IsMin;
         
        public MinMaxPointer(bool _IsMin,String CurrentValue) 
        {
            this.IsMin = _IsMin;
           
            if (this.IsMin)
            {
                this.ValueSTring = CurrentValue;
                this.DrawRect = new Rectangle(497, 27, 19, 12);

             
            }
            else
            {
                this.ValueSTring = CurrentValue;
                DrawRect = new Rectangle(517, 27, 19, 12);
            }


            // The top-centre origin makes vLocation the middle of the marker's top edge.
            this.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            
            this.TextObject = new GameObject();
            this.SetAllColours(0,0,0);
            this.TextObject.SetAllColours(0, 0, 0);
        }

        public void UpdateMinMaxPointer() 
        {
        
        }

        public void DrawMinMaxPointer(Vector2 Offset) 
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            // The label is drawn at the marker's location plus TextObject's own offset, so it
            // follows the marker.
            SEngine.TextFunctions.DrawJustifiedText(this.ValueSTring, TextObject.scale ,TextObject.vLocation+Offset+this.vLocation,TextObject.GetColour(),TextObject.fAlpha,AssetContainer.springFont , AssetContainer.pointspritebatch);
        }

        public void SetPositionsOnRotate(bool IsForFishLocation) 
        {
            this.TextObject.scale = OrientationMath.GetScaleToMatchRotation (3 , false);
            scale = OrientationMath.GetScaleToMatchRotation(3,false);

            // The label offset and the marker both start one gap down. Because the label offset is
            // added on top of the marker's location, the label sits a further gap below the
            // marker.
            this.TextObject.vLocation.Y = OrientationMath.GetVerticalBetweenObjects(20);
            this.vLocation = new Vector2(0, OrientationMath.GetVerticalBetweenObjects(20));

            if (Orientation.IsLandscape)
            {
                this.TextObject.scale *= FlagSettings.ScaleFactorForSteam;
                this.scale *= FlagSettings.ScaleFactorForSteam;

                this.TextObject.vLocation.Y *= FlagSettings.ScaleFactorForSteam;
                this.vLocation.Y *= FlagSettings.ScaleFactorForSteam;

                if (IsForFishLocation)
                {


                    // On the fish-location panel the marker shifts right by half its scaled width,
                    // so its centred origin puts its left edge at the start. It also moves up to a
                    // smaller gap, while the label's own offset stays unchanged.
                    this.vLocation.X += (DrawRect.Width * scale)*0.5f;
                    this.vLocation.Y = OrientationMath.GetVerticalBetweenObjects(10) * FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    this.vLocation.X = 40 * FlagSettings.ScaleFactorForSteam;
                }

            }
            else
            {
                this.vLocation.X = 45 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

                if (!IsMin)
                {
                    float xpos = 200;

                    if (Orientation.IsLandscape)
                    {
                        xpos = 140 * FlagSettings.ScaleFactorForSteam;

                        if (IsForFishLocation)
                        {
                            // For example, with both settings at 1 and scale 3: 200 × 0.65 = 130,
                            // minus 19 × 3 = 57, gives 73 units to the right of the min marker's
                            // place.
                            xpos = (200 * FlagSettings.ScaleFactorForSteam)*FlagSettings.extraScaleForProductPage*0.65f;
                            xpos -= (DrawRect.Width * scale);
                        }
                    }
                    else
                    {
                        xpos = 190 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                    }
                    this.vLocation.X += xpos;

                    if (IsForFishLocation)
                    {
                        if (!Orientation.IsLandscape)
                        {
                            // In portrait the fish-location max marker comes 20 units closer to
                            // the min.
                            this.vLocation.X -= 20;
                        }
                    }

                }
            



        }
    }
}
