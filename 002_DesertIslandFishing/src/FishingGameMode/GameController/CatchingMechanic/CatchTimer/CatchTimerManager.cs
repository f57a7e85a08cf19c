/*
 * Counts down how long the bar must stay on the green zone to land the fish, and shows the time
 * left on a circular bar. The start time is a tenth of the fish's Time, shortened by hero and hook
 * skill, and it is never below 1.5. Each update stores the remaining fraction in
 * player.livestats.Perc.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchTimer
{
    class CatchTimerManager
    {
        CircleBar circlebar;

        Vector2 Location;

        public float StartingTime;
        public float TimerRemaining = 0f;

        public CatchTimerManager(FishDrop fishdrop, Player player)
        {
            circlebar = new CircleBar(1f,ColourData.GreenClr);
            circlebar.SetFullness(1f);

            Location = new Vector2((Sengine.ReferenceScreenRes.X * .5f) + Player.LeftHandedMultiplier * 200f, 450f);

            StartingTime = 0.1f * fishdrop.fish.Time;

            float skill = player.herocontainer.GetSkill(false);

            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > -1)
                skill += player.livestats.hookbaitdata.Hooks[player.inventory.hookinventory.SelectedHook_ForFishDrop].Skill;

            if (FlagSettings.UseAlsaraBalancing)
            {
                // In Alsara mode, skill above 1 divides the time by 1 + skill/2. Otherwise, skill
                // above 3 divides it by 1 + 0.3 per point over 3. For example, Time 50 gives 5;
                // with skill 5 that becomes 1.43 and then 1.5, or 3.125 in the other mode.
                if (skill > 1)
                    StartingTime /= (1f + skill * 0.5f);

                if (StartingTime < 1.5f)
                    StartingTime = 1.5f;
            }
            else
            {
                if (skill > 3)
                {
                    StartingTime /= (float)(1 + (skill - 3) * .3f);
                }
                if (StartingTime < 1.5f) StartingTime = 1.5f;
            }
            TimerRemaining = StartingTime;
        }        

        public bool UpdateCatchTimerManager(bool IsOnGreenZone, float DeltaTime, float IsOnMultiplier, Player player)
        {
            bool FishCaught = false;


            if (IsOnGreenZone)
            {

                // Time drains only while on green, faster when the zone's multiplier is higher.
                // Crossing zero clamps the timer to 0 and reports the catch.
                float DecreaseBy = IsOnMultiplier;


                TimerRemaining -= DecreaseBy * DeltaTime;

                if (TimerRemaining < 0)
                {
                    TimerRemaining = 0;
                    FishCaught = true;
                }
                player.livestats.Perc = TimerRemaining / StartingTime;
                circlebar.SetFullness(player.livestats.Perc);

            }

            player.livestats.Perc = TimerRemaining / StartingTime;

            circlebar.UpdateCircleBar();

            return FishCaught;

        }

        public void DrawCatchTimerManager(Vector2 MasterOffset)
        {
            circlebar.DrawCircleBar(Location + MasterOffset);
        }
        public void SetPositionsOnROtate(float XPos)
        {
            Location.X = XPos;
            Location.Y = 100;

            circlebar.SetPositionsOnROtate();
        }
    }
}
