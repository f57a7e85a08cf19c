/*
 * Draws the contents of an objective icon: a label (a fish count, a depth range or a localized
 * text), a pulsing green body and a red overlay icon. The label and flags are worked out again
 * only when the static ScrubFishTarget flag is set, and UpdateobjContents clears it. One
 * PopLerper's CurrentValue scales all three drawn parts, so UpdateobjContents must run before
 * DrawobjContents for the pop to play. SetPositionsOnRotate sets the scales and the label offset,
 * and the overlay takes the body's scale.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Lerp;
using DesertIslandFishing.RadarGuide;
using MainInfoPage = DesertIslandFishing.RadarGuide.MainInfoPage;

namespace DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon
{
    class objContents : SEngine.GameObject
    {
        /// <summary>
        /// Overlay drawn with the same source rectangle and centred origin as this object, tinted
        /// red, and shown only while the shared radar not-ready flag is set.
        /// </summary>
        GameObject MainIcon;

        /// <summary>
        /// Its CurrentValue multiplies every drawn scale, so making a new one restarts the pop
        /// animation.
        /// </summary>
        PopLerper poplerper;
        GameObject TextObj;
        string TextToDraw;

        int FishLeft;
        /// <summary>
        /// Shared by all instances, so setting it from anywhere makes the next update of each
        /// instance recompute its label and flags.
        /// </summary>
        static internal bool ScrubFishTarget;

        /// <summary>
        /// True only when the player holds the full set; it turns on the pulsing body draw.
        /// </summary>
        bool IsGet;


        #region
        bool IsCorrectHero, IsCorrectBait, IsCorrectRod;
        /// <summary>
        /// Filled through ref and out by the RadarCalculator checks; being static, these values
        /// last across calls and instances.
        /// </summary>
        static int RodIndex;
        static bool RodIsEquipped, RodIsOwned, RodGoesDeepEnough;
        static Post_Data.Hero_Or_FriendName heroForTargetIsland;
        static int BaitType;
        #endregion


        public objContents()
        {

            IsGet = false;


            // Rectangle is a struct, so MainIcon gets its own copy of this source region below.
            DrawRect = new Rectangle(150, 292, 67, 67);
            SetDrawOriginToCentre();
            // 77/255, 239/255 and 80/255 give the green tint that is also the start colour of the
            // ColourCycle in the update.
            SetAllColours((float)77 / (float)255, (float)239 / (float)255, (float)80 / (float)255);
            TextToDraw = " "; ;

            // Forces the first update to compute the label.
            ScrubFishTarget = true;
            TextObj = new GameObject();

            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            MainIcon=new GameObject();
            MainIcon.DrawRect = DrawRect;
            MainIcon.SetDrawOriginToCentre();
            MainIcon.SetAllColours(1, 0, 0);
            
        }


        public void SetAsNewObjective(bool IsFish)
        {
        }

        public void UpdateobjContents(float DeltaTime, Player player)
        {
            if (ScrubFishTarget)
            {
                ScrubFishTarget = false;





                Tutorials.TutorialType NextTut;
                // Number becomes the label text, so 3 shows as "x3".
                int Number = FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop.GetUntilNextTutorial(player, out NextTut);


                // For these three tutorial steps the icon shows the count still needed and
                // restarts the pop.
                if (NextTut == Tutorials.TutorialType.HasCaughtJournal || NextTut == Tutorials.TutorialType.HasCaughtRadar || NextTut == Tutorials.TutorialType.ShowFishMap)
                {
                    poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
                        TextToDraw = "x" + Number;
                        FishLeft = Number;

                        TextObj.SetAllColours(1f, 1f, 1f);
                        IsGet = false;
                    
                }
                else
                {
                    // Sets FishIndexForRadarTarget and HoldingFullSet, which the rest of this
                    // branch reads.
                    Radar_BestFish.GetBestFishIndex(player);

                    
                    if (Radar_BestFish.HoldingFullSet)
                    {
                        TextToDraw = SEngine.Localization.Localization.GetText(1684).ToUpper();
                        TextObj.SetAllColours((float)62 / (float)255, (float)250 / (float)255, (float)58 / (float)255);
                        IsGet = true;
                    }
                    else
                    {

                        // Equal depths show one value, so 5 and 5 gives "5m", while 5 and 12 gives
                        // "5-12m".
                        if (player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].MinDepth == player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].MaxDepth)
                        {

                            TextToDraw = player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].MinDepth + "m";

                        }
                        else
                        {

                            TextToDraw = player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].MinDepth + "-" + player.fishdata.fish[Radar_BestFish.FishIndexForRadarTarget].MaxDepth + "m";
                        }

                        TextObj.SetAllColours(1f, 1f, 1f);
                        IsGet = false;
                    }
                    // Cleared first so a failure from an earlier pass does not carry over.
                    Radar_BestFish.SomethingIsNotReady_SowRedRader = false;

                    // The checks run in order (hero, then rod, then bait), and the first failure
                    // sets the flag. The hero found here goes into the rod check by ref.
                    if (!MainInfoPage.RadarCalculator.IsRightHero(player, Radar_BestFish.FishIndexForRadarTarget, out heroForTargetIsland))
                    {
                        Radar_BestFish.SomethingIsNotReady_SowRedRader = true;
                    }
                    else if (!MainInfoPage.RadarCalculator.CheckIsRightRod(player, Radar_BestFish.FishIndexForRadarTarget, ref RodIndex, ref RodIsEquipped, ref RodIsOwned, ref RodGoesDeepEnough, ref heroForTargetIsland))
                    {
                        Radar_BestFish.SomethingIsNotReady_SowRedRader = true;
                    }
                    else
                    {
                        bool correctBait;
                        if (!MainInfoPage.RadarCalculator.IsRightBait(player, Radar_BestFish.FishIndexForRadarTarget, ref BaitType, out correctBait) )
                        {

                            // A wrong bait turns the radar red only after the RevealeBasicBait
                            // tutorial is done.
                            if (player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.RevealeBasicBait) == true)
                            {
                                Radar_BestFish.SomethingIsNotReady_SowRedRader = true;
                            }

                        }
                    }
                }
            }

            if (IsGet)
            {
                AlphaCycle(0.5f, 1f - 0.2f, 0f);
                ColourCycle(0.35f, (float)77 / (float)255, (float)239 / (float)255, (float)80 / (float)255, 0.4f, 1f, (float)224 / (float)255);

                UpdateColours(DeltaTime);

            }

            if (Radar_BestFish.SomethingIsNotReady_SowRedRader)
            {
                MainIcon.AlphaCycle(.5f, .5f, 0);
                MainIcon.UpdateColours(DeltaTime);
            }

            // The pop advances every frame, whatever state the icon is in.
            poplerper.OnUpdate(DeltaTime);


            TextObj.UpdateColours(DeltaTime);
        }

        public void DrawobjContents(Vector2 Position, float ScaleMult)
        {


            if (IsGet)
            {
                // Final size is the scale from SetPositionsOnRotate times the pop value times the
                // caller's ScaleMult.
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Position, scale * poplerper.CurrentValue * ScaleMult, fAlpha);
            }

            if (Radar_BestFish.SomethingIsNotReady_SowRedRader)
            {
                MainIcon.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Position, MainIcon.scale * poplerper.CurrentValue * ScaleMult, MainIcon.fAlpha);
            }

            // The label is always drawn, offset from Position by TextObj.vLocation, which
            // SetPositionsOnRotate sets 30 pixels down.
            TextFunctions.DrawJustifiedText(TextToDraw, TextObj.scale * poplerper.CurrentValue * ScaleMult, Position + TextObj.vLocation, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }


        public void SetPositionsOnRotate(float IconScale)
        {
            TextObj.scale = SceneData.GetPixelScaleForRotation();
            TextObj.vLocation.Y = (int)30 ;
            scale = IconScale;
            MainIcon.scale = scale;
        }
    }
}
