/*
 * Draws the title of an options sub-page at the top of the device window. The heading text is
 * chosen once in the constructor from the OptionsTState, localized and upper-cased, so it does not
 * follow later changes of state or language; SetPositionsOnRotate must run before drawing to set
 * its scale and place.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.Options
{
    /// <summary>
    /// Title of an options sub-page, centred at the top of the device window.
    /// </summary>
    class HeadingOp : GameObject
    {
        string Text;

        public HeadingOp(OptionsTState state) : base()
        {
            Text = GetHeading(state);
        }

        static string GetHeading(OptionsTState state)
        {
            switch (state)
            {
                case OptionsTState.Language: return Localized(StringID.LanguageSelect);
                case OptionsTState.Volume: return Localized(StringID.SoundSettings);
                case OptionsTState.Cerdits: return Localized(StringID.Credits);
                case OptionsTState.EmailUs: return Localized(StringID.EmailUsButtonTitle);
                case OptionsTState.CloudSave: return Localized(StringID.CloudSave);
                // The debug heading is a fixed string, not taken from the string table.
                case OptionsTState.Debug: return "DEBUG";
            }
            // Any state not listed shows the general options heading.
            return Localized(StringID.Options);
        }

        static string Localized(StringID id)
        {
            return SEngine.Localization.Localization.GetText((int)id).ToUpper();
        }

        public void DrawHeadingOp(Vector2 Offset)
        {
            // Colour comes from the base object's GetColour and opacity from fAlpha.
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleFour);
            // Centred at X 512, 10 below the frame's top space and task bar, with the larger
            // TextScaleFour text size.
            vLocation = new Vector2(512f, MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight + 10f);
        }
    }
}
