/*
 * Groups four hook dots, numbered 0 to 3. Each call for updating, drawing or setting rotation
 * layout is passed to every dot in list order. Updates share a single position calculator among
 * all the dots.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class HookLine
    {
        private List<HookDot> Dots;

        public HookLine()
        {
            Dots = new List<HookDot>();
            for(int i = 0; i < 4;i++)
            {
                Dots.Add(
                    new HookDot( i)
                    );
            }
        }

        /// <summary>
        /// Every dot reads the same calculator, so all four are driven by one hook's timing state.
        /// </summary>
        public void UpdateDots(float DeltaTime, PosCalculat poscalculator)
        {
            for (int i = 0; i < Dots.Count; i++)
            {
                Dots[i].UpdateHookDot(DeltaTime, poscalculator);
            }
        }

        public void DrawHookLine(Vector2 Position)
        {
            for (int i = 0; i < Dots.Count; i++)
            {
                Dots[i].DrawHookDot(Position);
            }

        }

        public void SetPositionsOnRotate(Vector2 FullLineLength)
        {

            for (int i = 0; i < Dots.Count; i++)
            {
                Dots[i].SetPositionsOnRotate(FullLineLength);
            }
        }
    }
}
