/*
 * Manages a pair of journal filter buttons that switch the held-items list between the whole
 * collection and held items only. SetPositionsOnRotations builds both buttons, so it must run
 * before CycleButtons, UpdateFilterButtonMan or DrawFilterButtonMan, which all use them. An update
 * reports a change only when a press picks a filter other than the current one. The static flag
 * JustCameFromDetailView is set from the journal page, then read and cleared during layout.
 */
using SEngine;
using SEngine.Lerp;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.HeldItems.FilterButton
{
    class FilterButtonMan
    {
        Entries.ItemsWantedButton SHowALLButton;
        Entries.ItemsWantedButton ShowHeld;

        public FilterViewType Current_filtertype;
        Vector2 LocalOffset;

        /// <summary>
        /// Shared by every instance. When it is true, the next layout skips the forced transition
        /// on the active button, and the layout then resets it to false.
        /// </summary>
        internal static bool JustCameFromDetailView;
        internal static bool JustCameFromTradesView;
        public FilterButtonMan(FilterViewType _Current_filtertype)
        {
            Current_filtertype = _Current_filtertype;
        }

        public void CycleButtons(bool SelectLeftButton, bool SelectRightButton)
        {
            SHowALLButton.SelectWithController(SelectLeftButton);
            ShowHeld.SelectWithController(SelectRightButton);
        }

        public bool UpdateFilterButtonMan(Player player, Vector2 Offset, float DeltaTime)
        {
            bool return0 = false;
            // Held is checked second, so if both buttons report a press in the same frame, the
            // filter ends as Held and true is returned.
            if (SHowALLButton.UpdateItemsWantedButton(Offset + LocalOffset, player, DeltaTime) && Current_filtertype != FilterViewType.All_Collection)
            {
                Current_filtertype = FilterViewType.All_Collection;
                return0 = true;
            }

            if (ShowHeld.UpdateItemsWantedButton(Offset + LocalOffset, player, DeltaTime) && Current_filtertype != FilterViewType.Held)
            {
                Current_filtertype = FilterViewType.Held;
                return0 = true;
            }

            return return0;
        }

        public void DrawFilterButtonMan(Vector2 Offset)
        {
            SHowALLButton.DrawItemsWanted(Offset + LocalOffset);
            ShowHeld.DrawItemsWanted(Offset + LocalOffset);
        }

        public void SetPositionsOnRotations(ref float YBase)
        {
            SHowALLButton = new Entries.ItemsWantedButton(YBase, FilterViewType.All_Collection, Current_filtertype == FilterViewType.All_Collection, JustCameFromDetailView);
            ShowHeld = new Entries.ItemsWantedButton(YBase, FilterViewType.Held, Current_filtertype == FilterViewType.Held, JustCameFromDetailView);

            // Only on a fresh arrival is the button for the current filter forced into its
            // transitioned state.
            if (!JustCameFromDetailView)
            {
                if (Current_filtertype == FilterViewType.All_Collection)
                {
                    SHowALLButton.ForceTransition(true);
                }
                else
                {
                    ShowHeld.ForceTransition(true);
                }
            }

            Vector2 AreaTaken = Vector2.Zero;
            SHowALLButton.SetPositionsOnRotate(YBase, ref AreaTaken);
            ShowHeld.SetPositionsOnRotate(YBase, ref AreaTaken);

            JustCameFromDetailView = false;

            // Landscape leaves YBase unchanged and just offsets the buttons by their height plus a
            // 15-unit gap, scaled for platform and screen ratio. Portrait adds the offset to the
            // caller's YBase, so later layout starts below the buttons.
            if (Orientation.IsLandscape)
            {
                LocalOffset.Y = (AreaTaken.Y + 15 * FlagSettings.ScaleFactorForSteam) * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                LocalOffset.Y = Entries.SetEntry.SetEntryButton.GetExtreBitForButtons(AreaTaken);
                YBase += LocalOffset.Y;
            }

            ShowHeld.SetSecondary();
            SHowALLButton.SetSecondary();
        }
    }
}
