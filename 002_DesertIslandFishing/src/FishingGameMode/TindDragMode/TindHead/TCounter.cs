/*
 * A count badge (1, 2, 3 or bonus) that pops in with a scale animation. It updates and draws only
 * while the parent's lerp value is above -0.01.
 */
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TindHead
{
    class TCounter : GameObject
    {

        SEngine.Lerp.PopLerper poplerper;

        /// <summary>
        /// Zero until SetPositionsOnRotate runs, so the badge draws at zero scale until that call.
        /// </summary>
        float BaseScale;

        public TCounter() : base()
        {
            poplerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
        }


        public void SetNewCount(int Cnt, bool IsBonus)
        {
            // A new PopLerper replays the pop from the start on every count change.
            poplerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            SetDrawRect(Cnt, IsBonus);
        }

        public void UpdateTCounter(float DeltaTime, float LerperValue)
        {
            if (LerperValue > -0.01f)
            {
                poplerper.OnUpdate(DeltaTime);
            }
        }

        void SetDrawRect(int Cnt, bool IsBonus)
        {
            // Counts outside 1–3 keep the previous rect unless IsBonus is set. IsBonus overrides
            // any count.
            switch (Cnt)
            {
                case 1:
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(1, 292, 35, 35);
                    break;
                case 2:
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(37, 292, 35, 35);
                    break;
                case 3:
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(73, 292, 35, 35);
                    break;
            }

            if (IsBonus)
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(108, 292, 35, 35);
            }

            SetDrawOriginToCentre();
        }

        public void DrawTCounter(Microsoft.Xna.Framework.Vector2 Offset,float LerperValue)
        {
            if (LerperValue > -0.01f)
            {
                // Scale is rebuilt each draw as the base scale times the pop value, so rotation
                // and pop combine.
                scale = BaseScale * poplerper.CurrentValue;

                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            }
        }

        public void SetPositionsOnRotate(float extraScale = 1f)
        {
            BaseScale = Rendering.OrientationMath.GetScaleToMatchRotation(1f);
            // Sits below its parent by the orientation-adjusted spacing for 30 units. In
            // landscape, both that gap and the scale shrink by the Steam factor.
            vLocation = new Microsoft.Xna.Framework.Vector2(0f, Rendering.OrientationMath.GetVerticalBetweenObjects(30f));

            if (Orientation.IsLandscape)
            {
                BaseScale *= FlagSettings.ScaleFactorForSteam * extraScale;
                vLocation.Y *= FlagSettings.ScaleFactorForSteam * extraScale;
            }
        }

    }
}
