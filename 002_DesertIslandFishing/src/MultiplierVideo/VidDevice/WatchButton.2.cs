/*
 * Shows a watch-advert button at a fixed reference position and reports a click only while video
 * ads are available; when there are none, the button is neither updated nor drawn.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.ProductPage;
using SEngine.Localization;
using Microsoft.Xna.Framework.Graphics;
using SpringAdvert;


namespace DesertIslandFishing.MultiplierVideo.VidDevice
{
    class WatchButton
    {

        AmazBuyButton buybutton;
        NoAdverts noadverts;

        bool NoAds;

        Vector2 Position;

        public WatchButton()
        {

            buybutton = new AmazBuyButton(false);
            buybutton.SetGetWithAdvertButton();
            buybutton.SetGetWithAdvertButton();

            noadverts = new NoAdverts();

        }

        public bool UpdateWatchButton(Player player, Vector2 Offset, float DeltaTime)
        {
            bool WatchClicked = false;


            Offset += Position;

            // Recomputed on every update and read by draw, so drawing follows the ad availability
            // seen in the last update.
            NoAds = false;

            if(AdvertManager.ThereAreVideoAdsToShow())
            {
                WatchClicked =  buybutton.UpdateAmazBuyButton(player, Offset, DeltaTime, false);
            }
            else
            {

                NoAds = true;

            }


            return WatchClicked;

        }

        public void DrawWatchButton(Vector2 Offset)
        {

            Offset += Position;

            if (!NoAds)
            {

                buybutton.DrawAmazBuyButton(Offset);
            }

        }

        public void SetPositionsOnRotate()
        {

            // The same position in both orientations; the buy button is laid out at zero and moved
            // by Position when it is updated and drawn.
            Position = new Vector2(512, 650);

            buybutton.SetPositionsOnRotate(Vector2.Zero, false);

            noadverts.SetPositionsOnRotate();

        }


    }
}
