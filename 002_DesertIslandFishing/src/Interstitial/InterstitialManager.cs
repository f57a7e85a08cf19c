/*
 * Shows an interstitial advert, then returns to the previous game state. The constructor picks a
 * custom advert when the player's stats request one or a fallback was forced; otherwise it shows a
 * network advert if one is ready. It then records the play and saves the player. Each update
 * either runs the custom advert until it finishes, or polls the network advert result. While
 * polling, it shows an advert that becomes ready within three seconds and reports a timeout
 * otherwise. A timeout forces a custom advert the next time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.PlayerDir;
using SpringAdvert;
using DesertIslandFishing.PalmPilot.Options.LanguageSelect;
using SEngine;

namespace DesertIslandFishing.Interstitial
{
    class InterstitialManager
    {
        bool ShowingCustomAdvert;

        FakeInterstitialDisplay FakeInterstitial;
        SwitchingLanguage PleaseWait;

        /// <summary>
        /// Static, so a timeout in one manager makes the next manager show a custom advert. It is
        /// cleared as soon as it is used.
        /// </summary>
        internal static bool ForceFakeInterstitial = false;
        /// <summary>
        /// True when no network advert was ready at construction. The update shows one if it
        /// becomes available before the timeout.
        /// </summary>
        bool probablyStillFetchingInterstitial;

        /// <summary>
        /// Seconds spent waiting on the network advert. Above 3 the update reports a timeout.
        /// </summary>
        float TimeOut;

        public InterstitialManager(Player player, ContentManager contentmanager)
        {
            // Count means no advert type unless the custom display sets one through ref.
            FakeAdvertType adtype = FakeAdvertType.Count;

            if (player.stats.RequestCustomInterstitial() || ForceFakeInterstitial)
            {
                ForceFakeInterstitial = false;
                ShowingCustomAdvert = true;
                FakeInterstitial = new FakeInterstitialDisplay(contentmanager, player, ref adtype);
            }

            // A ready network advert is shown unless a custom advert has been chosen.
            if (SpringAdvert.AdvertManager.ThereAreInterstitialAdsToShow() && !ShowingCustomAdvert)
            {
                SpringAdvert.AdvertManager.ShowInterstitialAdvert();
                ShowingCustomAdvert = false;
                probablyStillFetchingInterstitial = false;
            }
            else
            {
                probablyStillFetchingInterstitial = true;
            }

            PleaseWait = new SwitchingLanguage();

            // The please-wait display is switched off while a custom advert is showing.
            if (FakeInterstitial != null)
            {
                PleaseWait.bActive = false;
            }


            player.stats.PlayInterstatital(ShowingCustomAdvert, adtype);

            player.SaveThisPlayer(false,false,false);

            SetPositionsOnRotate();
        } 

        public bool UpdateInterstitialManager(float DeltaTime, Player player)
        {
            PleaseWait.UpdateSwitchingLanguage(DeltaTime);

            bool Timeout = false;
            
            if (ShowingCustomAdvert)
            {
                // ReadJunkMail gets true when the custom advert finishes and false when the
                // network advert errors.
                if (FakeInterstitial.UpdateFakeInterstitialDisplay(DeltaTime,player))
                {
                    player.stats.ReadJunkMail(true);
                    Exit();
                }
            }
            else
            {
                TimeOut += DeltaTime;

                if (!probablyStillFetchingInterstitial)
                {
                    AdvertResult interstitialresults = SpringAdvert.AdvertManager.GetInterstitialResult();

                    // A result that is still loading or on screen leaves the manager waiting.
                    if (interstitialresults == AdvertResult.NotFinished || interstitialresults == AdvertResult.Displaying)
                    {
                    }
                    else if (interstitialresults == AdvertResult.Error)
                    {
                        player.stats.ReadJunkMail(false);

                        Exit();
                    }
                    else
                    {
                        // Any other result is handled as a timeout and left to the caller.
                        Timeout = true;
                    }
                }

                if (TimeOut > 3.0f)
                {
                    Timeout = true;
                }
                else
                {
                    if (SpringAdvert.AdvertManager.ThereAreInterstitialAdsToShow() && probablyStillFetchingInterstitial)
                    {
                        SpringAdvert.AdvertManager.ShowInterstitialAdvert();
                        probablyStillFetchingInterstitial = false;
                    }
                }

                // A timeout, from the clock or from the result, makes the next interstitial
                // custom.
                if (Timeout) ForceFakeInterstitial = true;
            }

            // The return value reports only timeouts. Finished and failed adverts leave through
            // Exit, which sets the next state directly.
            return Timeout;

        }

        void Exit()
        {
            Game1.SetNextGameState(Game1.Previousgamestate);
            Game1.ForceCheckStateSwitch = true;
            PleaseWait.bActive = false;
        }

        public void DrawInterstitialManager()
        {
            PleaseWait.DrawSwitchingLanguage(Vector2.Zero, AssetContainer.pointspritebatchTop);
            if (ShowingCustomAdvert)
            {
                FakeInterstitial.DrawFakeInterstitialDisplay();
            }
        }

        public void SetPositionsOnRotate()
        {
            if (ShowingCustomAdvert)
                FakeInterstitial.SetPositionsOnROtate();
            PleaseWait.SetPositionsOnRotate();
        }

    }
}
