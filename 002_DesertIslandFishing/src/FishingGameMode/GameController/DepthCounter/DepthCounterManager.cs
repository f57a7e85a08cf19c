/*
 * Shows a depth label and a counting depth figure while a cast sinks. Cast arms it with the target
 * depth and blocks counting until the cast animation reports the line hitting the water. From then
 * on, each update retargets the counter from the player's current Perc and rebuilds the text
 * whenever the counter moves. The figure is held in hundredths and printed with two decimal
 * places; CatchOrBreak hides it, and DepthReached tells the caller when the counter has settled on
 * a positive target.
 */
using Microsoft.Xna.Framework;
using SEngine;

using DesertIslandFishing.FishingGameMode.GameController;

namespace DesertIslandFishing.FishingGameMode.GameController.DepthCounter
{
    class DepthCounterManager:GameObject
    {
        GameObject DepthText;
        string DepthString;
        string DepthNumbers;

        SEngine.Lerp.NumberLerp numberlerper;
        
        float OriginalDepth;
        float LastPerc;

        Vector2 LocalOffset;

        bool Blocked;
        public DepthCounterManager()
        {
            bActive = true;
           
            DepthText = new GameObject();
            DepthText.scale = AssetContainer.TextScaleOne;
            DepthString = SEngine.Localization.Localization.GetText(13);
            numberlerper = new SEngine.Lerp.NumberLerp();

            DepthNumbers = "0.00";


            // Base position. SetPositionsOnRotate adds LocalOffset in portrait, and the label sits
            // 20 units above the number.
            vLocation = new Vector2(250f, 550f);
           
            DepthText.vLocation = new Vector2(0f, -20f);
            SetPositionsOnRotate();

           
        }

        public void Cast(int CurrentDepth)
        {
            OriginalDepth = CurrentDepth;
            numberlerper.SetBasicNumberAndTarget(0, 0.2f);

            // Depths are held as hundredths, so a depth of 12 targets 1200, shown as "12.00".
            numberlerper.SetNewValue(CurrentDepth*100);

            DepthNumbers = "0.00";

            bActive = true;
            
            // Starting LastPerc at 1 means the first update retargets only if Perc differs from 1.
            LastPerc = 1;

            // Counting waits until the line hits the water.
            Blocked = true;
        }

        public void CatchOrBreak()
        {
            bActive = false;
        }

        public bool DepthReached()
        {
                        
            // A zero target, as before any cast, never counts as reached.
            if(numberlerper.CurrentTargetValue_DoNotDraw>0 && numberlerper.LerpComplete() == true)
            {
                return true;
            }

            return false;
        }

        public void UpdateDepthCounterManager(float DeltaTime,Player player)
        {
            if(bActive==true)
            {
               
                // The water-hit flag is consumed here so it acts once; after unblocking it is
                // cleared every frame, so it is never left raised.
                if(Blocked==true)
                {
                    if(player.livestats.animationsynch.LineHitWater==true)
                    {
                        Blocked = false;
                        player.livestats.animationsynch.LineHitWater = false;
                    }

                    return;
                }
                else
                {
                    player.livestats.animationsynch.LineHitWater = false;
                }

                // Retargets only when Perc changes, so depth 12 at Perc 0.5 targets 600, shown as
                // 6.00.
                if (LastPerc != player.livestats.Perc)
                {
                    LastPerc = player.livestats.Perc;

                    float Number2 = OriginalDepth * LastPerc;


                    Number2 *= 100f;


                    numberlerper.SetNewValue((int)Number2);

                }

                // The text is rebuilt only when UpdateNumberLerp returns true. Values under three
                // digits get leading zeros (5 gives 0.05, 42 gives 0.42); longer ones get a point
                // before the last two digits, so 123 becomes 1.23.
                if (numberlerper.UpdateNumberLerp(DeltaTime) == true)
                {
                    string Numberseb = "" + (int)numberlerper.CurrentTransitioningValue;

                    if (Numberseb.Length == 1)
                    {
                        DepthNumbers = "0.0" + Numberseb;
                    }
                    else if (Numberseb.Length == 2)
                    {
                        DepthNumbers = "0." + Numberseb;
                    }
                    else
                    {
                        DepthNumbers = "";

                        for (int i = 0; i < Numberseb.Length; i++)
                        {
                            DepthNumbers += Numberseb[i];

                            if (i == Numberseb.Length - 3)
                            {
                                DepthNumbers += ".";
                            }
                        }



                    }

                }
                
            }
            
        }

        public void DrawDepthCounterManager()
        {
            if (bActive == true)
            {
                // The label is drawn at 3.5 times the base text scale, offset 20 units up from the
                // number.
                TextFunctions.DrawTextWithDropShadow( DepthString,
                    DepthText.scale * 3.5f, vLocation + DepthText.vLocation+LocalOffset,
                    DepthText.GetColour(), DepthText.fAlpha, AssetContainer.springFont,
                    AssetContainer.pointspritebatchTop);

                TextFunctions.DrawTextWithDropShadow(DepthNumbers, scale, vLocation + LocalOffset,
                    GetColour(), fAlpha, AssetContainer.ArcadeFont,
                    AssetContainer.pointspritebatchTop);

            }
        }

        /// <summary>
        /// Landscape uses the plain rotation scale with no offset. Portrait enlarges by the width
        /// multiplier and shifts up by 100 × (multiplier − 1), so a multiplier of 1.5 moves it 50
        /// units up.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f);

            if(Orientation.IsLandscape==true)
            {
                LocalOffset = Vector2.Zero;
                return;
            }

            scale *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            LocalOffset.Y = -100f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            LocalOffset.Y += 100f;
        }
        

    }
}
