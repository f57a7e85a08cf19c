/*
 * Tracks fishing-line health as a countdown shown on a red CircleBar. Health drains only while the
 * catch bar is in use and outside its green zone. The update reports a break once, on the frame
 * health reaches zero or below.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using SEngine.Text;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchTimer;


namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.LineStrength
{
    class LineStrengthManager
    {
        float LineSpeed;
        float LineHealth;
        float StartingLineHealth;
        CircleBar circlebar;
        Vector2 Location;
        bool HasBroken;
        public LineStrengthManager(Player player)
        {

            LineSpeed = 1;
            // Health is measured in seconds of drain. At LineSpeed 1 the line breaks after 3
            // cumulative seconds outside the green zone, and the gauge shows 0.5 after 1.5
            // seconds.
            StartingLineHealth = 3;
            LineHealth = StartingLineHealth;
            circlebar = new CircleBar(1, ColourData.RedClr);
            circlebar.SetFullness(1);
            // Placed 300 units from the horizontal centre, on the side given by
            // LeftHandedMultiplier.
            Location = new Vector2((Sengine.ReferenceScreenRes.X * 0.5f)-300*Player.LeftHandedMultiplier, 200);
            HasBroken = false;

        }
        public bool UpdateLineStrengthManager(float DeltaTime)
        {
            bool LineHasBroken = false;
            if (CatchBarManager.IsUsingBar)
            {
                if (!CatchBarManager.IsInGreenZone)
                {
                    if (HasBroken == false)
                    {
                        LineHealth -= DeltaTime * LineSpeed;
                        circlebar.SetFullness(LineHealth/ StartingLineHealth);
                        if (LineHealth <= 0)
                        {
                            HasBroken = true;
                            LineHasBroken = true;
                        }
                    }



                }

            }
            return LineHasBroken;

        }
        public void DrawLineStrengthManager()
        {
            circlebar.DrawCircleBar(Location);
        }
    }
}
