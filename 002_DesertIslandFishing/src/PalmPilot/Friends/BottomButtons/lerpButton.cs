using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.PalmPilot.Friends.BottomButtons
{
    /// <summary>
    /// A button of the friends pages' bottom bar. Deactivated it sinks below the bar and takes no
    /// taps; activated it rises back into place.
    /// </summary>
    class lerpButton
    {
        SimpleButton button;
        LerpHandler_Float lerper;
        bool IsActive;
        Vector2 Location;
        float DropDistance;

        public lerpButton(bool StartActive, string Text)
        {
            button = new SimpleButton(Text);
            button.SetBlue();
            lerper = new LerpHandler_Float();
            IsActive = StartActive;
            lerper.Value = StartActive ? 0f : 1f;
            lerper.TargetValue = lerper.Value;
        }

        public void Activate()
        {
            if (!IsActive)
            {
                IsActive = true;
                lerper.SetLerp(false, 1f, 0f, 0.3f);
            }
        }

        public void Deactivate()
        {
            if (IsActive)
            {
                IsActive = false;
                lerper.SetLerp(false, 0f, 1f, 0.3f);
            }
        }

        /// <summary>
        /// True on a press; only an active button that has finished rising takes one.
        /// </summary>
        public bool UpdatelerpButton(float DeltaTime, Player player, Vector2 Offset)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (!IsActive || lerper.Value != 0f)
                return false;
            return button.UpdateSimpleButton(player, Offset + Location);
        }

        public void DrawlerpButton(Vector2 Offset)
        {
            if (lerper.Value >= 1f)
                return;
            button.DrawSimpleButton(Offset + Location + new Vector2(0f, lerper.Value * DropDistance));
        }

        /// <summary>
        /// Buttons share the bar evenly around its centre, relative to the bar's bottom-left anchor
        /// at the screen centre.
        /// </summary>
        public void SetPositionsOnRotate(int Index, int Count)
        {
            button.SetWidth(300);
            button.SetPositionsOnRotate(1);
            Vector2 BarSize = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(100, 75), true, true, true);
            float Spacing = 340f;
            Location = new Vector2((Index - (Count - 1) * 0.5f) * Spacing, -BarSize.Y * 0.5f);
            DropDistance = BarSize.Y * 1.5f;
        }
    }
}
