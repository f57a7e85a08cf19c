/*
 * Computes, for one finished test set, the mean of each timing per cast type and draws the full
 * swing, back swing and forward swing means as three blocks of text. The means are worked out once
 * in the constructor; drawing only reads them.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Collections.Generic;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager.Test
{
    class LastSetAverages
    {
        /// <summary>
        /// One entry per cast type index, 0 to 2, holding means instead of single shots.
        /// </summary>
        List<PlayerTestEntry> testforaverage;
        public LastSetAverages(PlayerTestResults playertestset)
        {
            testforaverage = new List<PlayerTestEntry>();
            for (int i = 0; i < 3; i++)
            {
                // Starts a zeroed accumulator tagged with type i, so index i of the list always
                // matches type i.
                testforaverage.Add(new PlayerTestEntry(0, 0, 0, 0, 0, (CurentTestType)i));
                int x = 0;
                for (int c = 0; c < playertestset.tests.Count; c++)
                {
                    // Only entries whose cast type equals i are summed, and x counts them.
                    if ((int)playertestset.tests[c].currenttest == i)
                    {
                        x++;
                        testforaverage[i].BackSwingFullTime += playertestset.tests[c].BackSwingFullTime;
                        testforaverage[i].BackSwingTimeMovingStick += playertestset.tests[c].BackSwingTimeMovingStick;
                        testforaverage[i].TotalSwingTime += playertestset.tests[c].TotalSwingTime;
                        testforaverage[i].ThrowTimeMovingStick += playertestset.tests[c].ThrowTimeMovingStick;
                        testforaverage[i].ThrowTime += playertestset.tests[c].ThrowTime;
                    }
                }
                // Turns the sums into means by dividing by that count: two entries with total
                // swing times 0.4 and 0.6 give 1.0 / 2 = 0.5.
                testforaverage[i].BackSwingFullTime /= x;
                testforaverage[i].BackSwingTimeMovingStick /= x;
                testforaverage[i].TotalSwingTime /= x;
                testforaverage[i].ThrowTimeMovingStick /= x;
                testforaverage[i].ThrowTime /= x;
            }
        }

        public void DrawLastSetAverag()
        {

            // Lines are 50 pixels apart, with an extra 50-pixel gap between blocks, so the blocks
            // start at y = 250, 450 and 650; all are centred on x = 512 at scale 4 on the top
            // sprite batch.
            float YOffs = 250;
            float yAdd = 50;
            // Each block shows one list index: 0 under the shallow label, 1 under mid, 2 under
            // deep.
            TextFunctions.DrawJustifiedText("FULL SWING TIME SHALOW :" + this.testforaverage[0].TotalSwingTime, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Back Swing :" + this.testforaverage[0].BackSwingTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Forward Swing :" + this.testforaverage[0].ThrowTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("FULL SWING TIME Mid :" + this.testforaverage[1].TotalSwingTime, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Back Swing :" + this.testforaverage[1].BackSwingTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Forward Swing :" + this.testforaverage[1].ThrowTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("FULL SWING TIME Deep :" + this.testforaverage[2].TotalSwingTime, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Back Swing :" + this.testforaverage[2].BackSwingTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            TextFunctions.DrawJustifiedText("Forward Swing :" + this.testforaverage[2].ThrowTimeMovingStick, 4, new Vector2(512, YOffs), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true);
            YOffs += yAdd;
            YOffs += yAdd;



        }
    }
}
