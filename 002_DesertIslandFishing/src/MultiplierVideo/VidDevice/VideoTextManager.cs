/*
 * Builds and positions the upper-case paragraph shown on the video device screen. Its second part
 * depends on whether video ads are available and on the player's tp state. Flip swaps in new text,
 * lays it out and starts its alpha change, while update keeps the colour animation and the
 * paragraph running.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SpringAdvert;

namespace DesertIslandFishing.MultiplierVideo.VidDevice
{
    class VideoTextManager
    {

        SimpleParagraphManager paragraphmanager;
        Vector2 TextLocation;

        public VideoTextManager(Player player)
        {

            string ThisText = Localization.GetText(1753);
            // A fixed marker string joins the first localized part to whichever second part is
            // chosen below.
            ThisText +="~~~";

            if(AdvertManager.ThereAreVideoAdsToShow())
            {

                if(player.tp.IsTPGo(Game1.timemanager))
                {
                    ThisText += Localization.GetText(1754);
                }
                else
                {
                    ThisText += Localization.GetText(1755);
                }

            }
            else
            {

                ThisText += Localization.GetText(1757);

            }

            // The whole text is upper-cased once, after both parts are joined.
            ThisText = ThisText.ToUpper();


            paragraphmanager = new SimpleParagraphManager(ThisText);

        }
        public void UpdateVideoTextManager(float DeltaTime)
        {
            paragraphmanager.paragraph. linemaker.UpdateColours(DeltaTime);
            paragraphmanager.UpdateSimpleParagraphManager();
        }
        /// <summary>
        /// The new paragraph is laid out straight away, and only then is its alpha animation
        /// started.
        /// </summary>
        public void Flip(string Text)
        {
            paragraphmanager =new SimpleParagraphManager(Text);
            SetPositionsOnRotate();

            paragraphmanager.paragraph.linemaker.SetAlpha(false, 0.3f,0, 1);
        }
        public void DrawVideoTextManager(Vector2 Offset)
        {
            paragraphmanager.DrawSimpleParagraphManager(Offset + TextLocation);
        }
        /// <summary>
        /// Both orientations centre x at half the reference width; landscape puts the text 200
        /// below TopSpace, portrait 20 below the task bar plus TopSpace.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            if(Orientation.IsLandscape)
            {
                float NewScaleFactor = FlagSettings.ScaleFactorForSteam;

                paragraphmanager.SetPositionsOnRotate();
                TextLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, MobileDeviceFrame.TopSpace + 200);
            }
            else
            {
                paragraphmanager.SetPositionsOnRotate();
                TextLocation = new Vector2(Sengine.ReferenceScreenRes.X *0.5f, MobileDeviceFrame.TaskBarHeight + MobileDeviceFrame.TopSpace + 20);
            }
        }

    }
}
