/*
 * Pairs a plus and a minus TheButton that share one offset. Callers enable, update, draw and lay
 * out both together, and read back which one was released this frame.
 */
using Microsoft.Xna.Framework;
using SEngine.Text;

namespace DesertIslandFishing.LevelUp.AddSubtract
{
    class AddSubtractButton
    {
        TheButton Plus;
        TheButton Minus;
        public AddSubtractButton()
        {
            Plus = new TheButton(true);
            Minus = new TheButton(false);
        }
        public void SetStatus(bool CanAdd, bool TotalValueOnTopOfBase, bool IsAtMax)
        {
            // Plus stays enabled only while adding is allowed and the value is not at its maximum.
            // Minus stays enabled only while something has been added above the base.
            Plus.SetAllowed(CanAdd && !IsAtMax);
            Minus.SetAllowed(TotalValueOnTopOfBase);
        }
        public void UpdateAddSubtractButton(Microsoft.Xna.Framework.Vector2 Offset, out bool PressedAddStat, out bool PressedRemove,  Player player, float DeltaTime)
        {
            // Both flags start false on each call, so each reports only a release detected by its
            // own button during this update.
            PressedAddStat = false;
            PressedRemove = false;
            if (Plus.UpdateTheButton( Offset, player, DeltaTime))
            { PressedAddStat = true; }
            if (Minus.UpdateTheButton( Offset, player, DeltaTime))
            { PressedRemove = true; }
        }
        public void DrawAddSubtractButton(Microsoft.Xna.Framework.Vector2 Offset)
        {
            Plus.DrawTheButton(Offset);
            Minus.DrawTheButton(Offset);
        }
        public void SetPositionsOnRotate()
        {
            Plus.SetPositionsOnRotate();
            Minus.SetPositionsOnRotate();
        }
    }
}
