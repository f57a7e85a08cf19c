/*
 * A save-comparison column header that shows either the cloud-save or the current-save caption,
 * chosen once at construction. The text is drawn justified at its location plus the given offset,
 * with colour set to all-zero RGB, at the scale set by SetPositionsOnRotate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Rendering;


using Spring.UI.Localization;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
    class ComparisonPanelHeader : GameObject
    {
        string Text;
        public ComparisonPanelHeader(bool isCloudPlayer)
        {
            if (isCloudPlayer)
            {
                Text = TextDB.GetText(StringID.CloudComparisonCloudSave);
            }
            else
            {
                Text = TextDB.GetText(StringID.CloudComparisonCurrentSave);
            }
            SetAllColours(Vector3.Zero);
        }
        public void DrawComparisonPanelHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text,scale, vLocation+offset, GetColour(), fAlpha, springfont, spritebatch);
        }
        public void SetPositionsOnRotate()
        {
            // Drawing uses this scale, so it should be set after creation and after each rotation.
            scale = OrientationMath.GetScaleToMatchRotation(4.0f);
        }

    }
}
