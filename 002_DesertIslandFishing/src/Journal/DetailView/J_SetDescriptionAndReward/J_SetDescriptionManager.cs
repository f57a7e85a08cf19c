/*
 * Lays out a journal set's description panel: a frame sized to the paragraph's height, with a
 * heading and the description text drawn inside it. The text is built before the frame because the
 * frame's size comes from the text's height. On rotation the text's total height is measured again
 * and handed to the frame, which also moves the caller's vertical cursor.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward
{
    class J_SetDescriptionManager
    {
        public DescriptionFrame descriptionframe;
        J_SetHeading jsetheading;
        Vector2 CentreOfScreen;
        SetDescription dexcriptiontext;
        float YBase;
        Vector2 SpecialOffsetForPortrait;
        public J_SetDescriptionManager(ref float VerticalPos, float _YBase, FishSetCategory category)
        {
            YBase = _YBase;
            CentreOfScreen = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * 0.5f, 0);
            jsetheading = new J_SetHeading();

            dexcriptiontext = new SetDescription(category);
            descriptionframe = new DescriptionFrame(dexcriptiontext.HeightOfParagraph, ref VerticalPos);
        }

        public void UpdateJ_SetDescriptionManager()
        {

        }

        public void DrawJ_SetDescriptionManager(Vector2 Offset)
        {
            descriptionframe.DrawDescriptionFrame(Offset + CentreOfScreen);
            // The frame is centred horizontally on the window. The heading and text are shifted
            // further by the portrait offset and by twice the frame's inset.
            Offset = Offset + SpecialOffsetForPortrait;
            jsetheading.DrawJ_SetHeading(Offset + descriptionframe.ExtraOffset * 2);
            dexcriptiontext.DrawSetDescription(Offset + descriptionframe.ExtraOffset * 2);
        }


        public void SetPositionsOnRotate(ref float VerticalPos, ref float HalfHeight)
        {
            jsetheading.SetPositionsOnRotate();
            float TotalHeight = dexcriptiontext.SetPositionsOnRotate(false);

           

            descriptionframe.SetPositionsOnRotate(TotalHeight, ref VerticalPos, ref HalfHeight);

            SpecialOffsetForPortrait = Vector2.Zero;
            if (!SEngine.Orientation.IsLandscape)
            {
                // Portrait moves the text right by 30 units for each unit the upward multiplier
                // exceeds 1; for example, 1.2 gives 6. Landscape keeps zero, and the offset is
                // also zero until the first rotate call.
                SpecialOffsetForPortrait.X = (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant - 1) * 30;
            }
        }
    }
}
