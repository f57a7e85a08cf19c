/*
 * Provides a horizontal slide offset for left-side HUD elements, scaling -500 by a float lerper
 * that Update advances.
 */
using Microsoft.Xna.Framework;
using SEngine;



namespace DesertIslandFishing.GeneralUI.GameHUD
{
    class LLeftSideLerper
    {

        LerpHandler_Float lerper;

        float Offset = -500f;

        public LLeftSideLerper() {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 0f, 3f);
        }

        public bool Update(float dt) {

         return    lerper.UpdateLerpHandler(dt);
        }


        public void LerpOn() {
            lerper.SetLerp(true, 1f, 0f, 3f);
        }

        public void LerpOff() {
            lerper.SetLerp(true, 0f, 1f, 3f);
        }


        /// <summary>
        /// For example, a lerper value of 0.5 gives -250, and a value of 0 gives 0.
        /// </summary>
        public float GetOffset() {
            return Offset * lerper.Value;
        }
    }
}
