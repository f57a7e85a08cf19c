/*
 * Shows the outcome of a controller cast as two lines of text, a full-width coloured pop bar and a
 * strength percentage, all built from one DepthMeassurement. The constructor picks localized
 * strings by cast type and builds the PopBar and CastSTrength from the same measurement. Each
 * frame, UpdateCastResultsRenderer animates the first line at once and the second after a 0.3 s
 * delay. About a second later, or on a confirm press, everything slides off to the left. The
 * method returns true once the second line is far enough off screen, and at that point it also
 * clears the player's controller-casting flag. Drawing is anchored at the centre point that
 * SetPositionsOnRotate sets.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Lerp;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class CastResultsRenderer
    {


        /// <summary>
        /// Pop scale animations for the two text lines; the depth line's animation only advances
        /// once the second-line delay has run out.
        /// </summary>
        PopLerper speedlerper;
        PopLerper Depthlerper;


        GameObject SpeedText;
        string SpeedString;
        GameObject DepthText;
        string DepthString;


        
        /// <summary>
        /// Seconds left before the second line starts animating and is drawn; it also gates the
        /// start of the exit countdown.
        /// </summary>
        float HasSecondPoperDelay;
        /// <summary>
        /// Time accumulated after the second line appears; once it exceeds 1 s, the exit slide
        /// starts.
        /// </summary>
        float ExitDelay;

        /// <summary>
        /// Horizontal slide offsets: the top line carries the first text, and the second line
        /// carries the depth text and the strength figure.
        /// </summary>
        Vector2 TopLineOffset;
        Vector2 SecondLineOffset;

        bool Exiting;

        PopBar popbar;

        Vector2 CentrePoint;

        CastSTrength caststrength;
        public CastResultsRenderer( DepthMeassurement depthcal)
        {
            speedlerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            Depthlerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);


            DepthText = new GameObject();
            SpeedText = new GameObject();



            switch (depthcal.casttype)
            {
                case CurentTestType.Deep:
                    SpeedString = Localization.GetText(1692).ToUpper();
                    DepthString = Localization.GetText(1694).ToUpper();


                    break;
                case CurentTestType.Mid:
                    SpeedString = Localization.GetText(1697).ToUpper();
                    DepthString = Localization.GetText(1695).ToUpper();
                    break;
                case CurentTestType.Shallow:
                    SpeedString = Localization.GetText(1693).ToUpper();

                    DepthString = Localization.GetText(1696).ToUpper();
                    break;
            }

            HasSecondPoperDelay = 0.3f;
            
            popbar = new PopBar(depthcal);
            caststrength = new CastSTrength(depthcal.Calc);

            // This call must stay after popbar and caststrength are created, because it calls into
            // both.
            SetPositionsOnRotate();
        }


        public bool UpdateCastResultsRenderer(float DeltaTime, Player player)
        {
            popbar.UpdatePopBar(DeltaTime); 
            speedlerper.OnUpdate(DeltaTime);

            caststrength.UpdateCastSTrength(DeltaTime);

            // The countdown is decremented even when it overshoots below zero; from then on, the
            // else branch runs every frame.
            if (HasSecondPoperDelay > 0f)
            {
                HasSecondPoperDelay -= (DeltaTime);
            }
            else
            {
                Depthlerper.OnUpdate(DeltaTime);
                ExitDelay += DeltaTime;
                if (Exiting == false)
                {
                    // Exit starts on a timeout or a confirm press. The press is cleared here so
                    // the same input is not acted on again elsewhere.
                    if(ExitDelay > 1f || player.inputmap.ConfirmPressed == true)
                    {
                        Exiting = true;
                        player.inputmap.ConfirmPressed = false;
                    }


                }
            }



            if (Exiting == true)
            {
                // Both lines slide at 5000 units per second; the second line stays put until the
                // top line has moved 512 units (about 0.1 s).
                TopLineOffset.X -= DeltaTime * 5000;

                // From this point on, Kill is called every frame, but PopBar ignores repeat calls.
                // The second line trails the top line by 512 units.
                if (TopLineOffset.X < -512)
                {
                    popbar.Kill();

                    SecondLineOffset.X = TopLineOffset.X + 512;
                }

                // The second line passes -1000 when the top line passes -1512, roughly 0.3 s after
                // the exit starts. Returning true tells the caller the display is finished.
                if (SecondLineOffset.X < -1000)
                {
                    player.livestats.IsControllerCasting = false;
                    return true;
                }

            }



            return false;
        }

        public void DrawCastResultsRenderer()
        {
            popbar.DrawPopBar(CentrePoint);
            TextFunctions.DrawJustifiedText(SpeedString, this.SpeedText.scale * this.speedlerper.CurrentValue, this.SpeedText.vLocation + this.TopLineOffset + CentrePoint, this.SpeedText.GetColour(), this.SpeedText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            // The depth text is held back until the delay ends, matching the start of its pop
            // animation.
            if (!(this.HasSecondPoperDelay > 0f))
            {
                
                TextFunctions.DrawJustifiedText(DepthString, this.DepthText.scale * this.Depthlerper.CurrentValue, this.DepthText.vLocation + this.SecondLineOffset + CentrePoint, this.DepthText.GetColour(), this.DepthText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
            }

            // The strength figure is placed relative to the depth line, so it slides out together
            // with that line.
            caststrength.DrawCastSTrength(DepthText.vLocation + SecondLineOffset + CentrePoint);
        }

        public void SetPositionsOnRotate()
        {
            popbar.SetPositionsOnRotate();

            // The centre point is fixed at (512, 300); only the text scales and vertical offsets
            // depend on the screen-ratio multipliers.
            CentrePoint = new Vector2(512f, 300f);

            SpeedText.scale = AssetContainer.TextScaleSix * Sengine.ScreenRationReductionMultiplier.Y;
            // The depth text is drawn three times larger than the speed text.
            DepthText.scale = AssetContainer.TextScaleSix * 3f * Sengine.ScreenRationReductionMultiplier.Y;

            SpeedText.vLocation = new Vector2(0f, -50f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            DepthText.vLocation = new Vector2(0f, 15f * Sengine.ScreenRatioUpwardsMultiplier.Y);



            caststrength.SetPositionsOnRotate();
        }


    }


    /// <summary>
    /// Draws the cast strength as a whole-number percentage below the depth line, using a percent
    /// value taken from the measurement's Calc.
    /// </summary>
    class CastSTrength : GameObject
    {


        Vector2 FrameBorder;

        GameObject BLKGrame;


        GameObject BG;
        GameObject FullNess;

        Vector2 BLKGrame_Vscale;
        Vector2 BG_Vscale;
        Vector2 FullNess_Vscale;

        GameObject text;
        float Percent;

        string DrawThis;

        float BarFiller;
        public CastSTrength(float _Percent)
        {
            Percent = _Percent;

            BLKGrame = new GameObject();
            BLKGrame.DrawRect = Game1.WHitePixelRect;
            BLKGrame.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            BLKGrame.SetAllColours(0f, 0f, 0f);


            BG = new GameObject();
            BG.DrawRect = Game1.WHitePixelRect;
            BG.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            BG.SetAllColours(0.3f, 0.3f, 0.3f);

            FullNess = new GameObject();
            FullNess.DrawRect = Game1.WHitePixelRect;
            FullNess.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            FullNess.SetAllColours(0f, 0f, 0f);

            text = new GameObject();
            // The cast to int truncates rather than rounds, so 66.9 is shown as "66%".
            DrawThis = ((int)Percent).ToString() + "%";

            BarFiller = 0f;

            

        }


        public void UpdateCastSTrength(float DeltaTime)
        {
            // Fills toward 1 at one unit per second and may end slightly above 1 on the last step,
            // for example at 1.016.
            if(BarFiller < 1f)
            {
                BarFiller += DeltaTime;
            }
        }

        public void DrawCastSTrength(Vector2 Offset)
        {
            // Adds this object's own location; SetPositionsOnRotate sets its Y to 60, which places
            // the text 60 units below the anchor passed in.
            Offset += vLocation;

            TextFunctions.DrawJustifiedText(DrawThis, text.scale, text.vLocation + Offset, text.GetColour(), text.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        {
            text.scale = 3f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            vLocation.Y = 60f;



        }
    }
}
