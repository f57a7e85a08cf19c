/*
 * Shared frame for an options sub-page: a home icon plus a heading chosen by the options state.
 * Update, draw and rotate calls are passed on to both parts. The update result is the home icon's
 * own result, so the caller can react when it returns true.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Options
{
    class SubPageBase
    {
        HomeIcon homeicon;
        HeadingOp headingOP;              

        public SubPageBase(Player player, OptionsTState state)
        {
            homeicon = new HomeIcon(player);
            headingOP = new HeadingOp(state);            
        }

        public bool UpdateSubPageBase(Player player, float DeltaTime, Vector2 Offset)
        {
            if (homeicon.UpdateHomeIcon(player, DeltaTime, Offset))
            {
                return true;
            }
            return false;
        }

        public void DrawSubPageBase(Vector2 Offset)
        {
            homeicon.DrawHomeIcon(Offset);
            headingOP.DrawHeadingOp(Offset);
            
        }

        public void SetPositionsOnRotate()
        {
            headingOP.SetPositionsOnRotate();
            homeicon.SetPositionsOnRotate();            
        }
    }
}
