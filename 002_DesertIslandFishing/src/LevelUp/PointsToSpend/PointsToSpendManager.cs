/*
 * Tracks a small pool of level-up points that players hand out to hero skills before confirming.
 * The remaining count lives in a NumberObfSimple1, and the per-hero, per-skill allocations live in
 * a PointsToSpendArray. PressedSpend moves one point between the pool and an allocation after
 * bounds checks, the update step reports the done button, and SpendPoints commits the allocations
 * to the player.
 */
using Microsoft.Xna.Framework;
using SEngine.Objects;
using SEngine;

namespace DesertIslandFishing.LevelUp.PointsToSpend
{
    class PointsToSpendManager
{
        TextManager textmanager;
        NumberObfSimple1 number;
        Vector2 BasePosition;
        PointsToSpendArray pointstospend;
        int PointsLeft;
        DoneButton donebutton;

        public PointsToSpendManager(int MaxPointsLeft)
        {
            // The starting pool is 2, capped by MaxPointsLeft, so MaxPointsLeft 1 gives 1.
            // PointsLeft also sets the ceiling for refunds.
            PointsLeft = 2;
            if(PointsLeft>MaxPointsLeft)
            {
                PointsLeft = MaxPointsLeft;
            }
            number = new NumberObfSimple1(PointsLeft, 2);
            pointstospend = new PointsToSpendArray();

            donebutton = new DoneButton();

            textmanager = new TextManager(number.QuickGetValue());
        }

        public bool HasPointsLeft()
        {
            // "Has points" means the live counter is above zero, not PointsLeft.
            return number.QuickGetValue() > 0;
        }

        public int GetPoints(Post_Data.Hero_Or_FriendName hero, PlayerDir.HeroSkillType skill)
        {
            return pointstospend.GetPoints(hero, skill);
        }

        public void SpendPoints(Player player)
        {
            pointstospend.SpendPoints(player);
        }

        public bool UpdatePointsToSpendManager(Player player, float DeltaTime, Vector2 Offset)
        {
            textmanager.UpdateTextManager(number.QuickGetValue());
            // The done button is told whether points are still unspent.
            return donebutton.UpdateDoneButton(Offset + BasePosition, player, DeltaTime, number.QuickGetValue()>0);
        }


        public void PressedSpend(PlayerDir.HeroSkillType heroskill, bool PressedAdd, Post_Data.Hero_Or_FriendName heroname, Player player)
        {
            bool Locked;
            int PointsLeftStatus = number.GetValue(out Locked);

            int PointsSpentSoFar = pointstospend.GetPoints(heroname, heroskill);
            int PointsAlreadyHad = player.herocontainer.GetStats(true, heroname, heroskill);

            // When the counter reports Locked, no press has any effect.
            if (!Locked)
            {
                // An add needs a point in the pool and must not push the skill past MaxLevel. A
                // stat of 7 with 2 already allocated can take another point only if MaxLevel is at
                // least 10.
                if (PointsLeftStatus > 0 & PressedAdd == true)
                {
                    if (PointsAlreadyHad + PointsSpentSoFar + 1 <= GameFlags.MaxLevel)
                    {
                        number.AddOrRemoveValue(-1);
                        pointstospend.PressedButton(heroskill, PressedAdd, heroname);

                    }
                }
                else if (PressedAdd == false && PointsLeftStatus < PointsLeft && PointsSpentSoFar > 0)
                {
                    number.AddOrRemoveValue(1);
                    pointstospend.PressedButton(heroskill, PressedAdd, heroname);
                }
            }
        }

        public void DrawPointsToSpendManager(Vector2 Offset)
        {

            textmanager.DrawTextManager(number.QuickGetValue(), Offset + BasePosition);

            donebutton.DrawDoneButton(Offset, BasePosition);
        }
        public void SetPositionsOnRotate(ref float NewYBase)
        {
            // BasePosition takes the incoming Y, then NewYBase moves down by a scaled 30 for the
            // next element.
            BasePosition.Y = NewYBase;
            BasePosition.X = GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace + 8f;
            textmanager.SetPositionsOnRotate();

            float HeightBetween = 30f;
            NewYBase += SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(HeightBetween);
            if (!Orientation.IsLandscape)
            {
                // In portrait, the next element is pushed down by a further two multiplier units,
                // and this block is nudged one unit right and down.
                float BaseMultiplier = 5f * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

                NewYBase += BaseMultiplier*2f;

                BasePosition.Y += BaseMultiplier ;
                BasePosition.X += BaseMultiplier ;
            }

            donebutton.SetPositionsOnRotate();
        }
    }
}
