/*
 * Holds the text on a set entry in the journal list: the set's category name as a heading, and a
 * held-to-total count such as 3/5. Both strings are fixed in the constructor, where the count is
 * right-aligned by its measured width. SetPositionsOnRotate places the text and creates the
 * heading scroller, so it must run before UpdateSetEntrytext or DrawSetEntrytext.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Text;

namespace DesertIslandFishing.Journal.Entries.SetEntry
{
    class SetEntrytext
    {
        GameObject ProgressText, Heading;
        string HeadingText, ProgressTextString;

        Vector2 ExtraOffset;
        SEngine.Text.StringScroller  Headingstringscroller;

        public SetEntrytext(FishSetCategory fishset, Player player)
        {
            ExtraOffset = new Vector2(0, 70);

            Heading = new GameObject();
            Heading.vLocation.X = -90;
            Heading.SetAllColours(0, 0, 0);
            Heading.scale = AssetContainer.TextScaleThree;
            HeadingText = FishCategories.GetFishCatagoryName(fishset, false);
            

            ProgressText = new GameObject();
            ProgressText.vLocation.X = 90;
            ProgressText.SetAllColours(ColourData.TradeScreenOrange);
            ProgressText.scale = AssetContainer.TextScaleThree;
            // The count is taken only here, so later changes to held fish appear only in a newly
            // built instance.
            ProgressTextString = player.collection.collectioncetegories.SetInfo[(int)fishset].GetNumberHeld(player) + "/" + player.collection.collectioncetegories.SetInfo[(int)fishset].FishInThisSet.Count;

            Vector2 CalculateWidth = SEngine.SpringFontUtil.MeasureString(ProgressTextString, AssetContainer.springFont);

            // Shifting left by the scaled width puts the count's right edge at the starting X of
            // 90.
            ProgressText.vLocation.X -= CalculateWidth.X * ProgressText.scale;
            
        }


        public void UpdateSetEntrytext(float DeltaTime)
        {
            Headingstringscroller.UpdateStringScroller(DeltaTime);
        }

        public void DrawSetEntrytext(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Headingstringscroller.GetString(), Heading.scale, Heading.vLocation + Offset, Heading.GetColour(), Heading.fAlpha * Headingstringscroller.FAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            TextFunctions.DrawTextWithDropShadow(ProgressTextString, ProgressText.scale, ProgressText.vLocation + Offset + ExtraOffset, ProgressText.GetColour(), ProgressText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);

        }

        public void SetPositionsOnRotate(float ScaleMult)
        {
            SceneData.GetTextPositionsForIconFrames(ref Heading.vLocation, ref ProgressText.vLocation, ref Heading.scale, ref ProgressText.scale, false);
            
            // The first rotate drops the 70-unit downward offset set in the constructor.
            ExtraOffset = Vector2.Zero;

            // Uses the entry icon text's value minus 2: 58 in landscape and 63 in portrait.
            Headingstringscroller = new SEngine.Text.StringScroller(DesertIslandFishing.Journal.DetailView.J_SetIcons.EntryIcon_InfoTextHolder.GetStringLentght()-2, HeadingText, AssetContainer.springFont, 1, 1, 0.2f, 0.2f, 0, "...");
        }
    }
}
