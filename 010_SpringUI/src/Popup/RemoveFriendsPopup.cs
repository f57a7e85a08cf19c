using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    /// <summary>
    /// Tells how many of the ticked friends were removed; OK closes it.
    /// </summary>
    class RemoveFriendsPopup : PopupDialogBase
    {
        internal int Removed;

        public RemoveFriendsPopup(int removed, int attempted) : base(TextDB.GetText(StringID.RemoveVictory) + " (" + removed + ")")
        {
            Removed = removed;
            AddButton(TextDB.GetText(StringID.OK), true);
        }
    }
}
