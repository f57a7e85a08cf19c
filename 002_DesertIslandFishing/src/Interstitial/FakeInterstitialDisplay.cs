/*
 * Shows a full-screen in-game poster over a black overlay, with an exit button that slides in from
 * the side, and opens a store page or web address when the poster is tapped. The constructor loads
 * the shared poster sheet once, asks player stats for the next poster index and cuts that poster
 * from a grid of 256x384 cells, 8 per row. Each update slides the poster from -1 to 0. Once it has
 * arrived, a tap or cancel input leaves, and so does an exit-button tap or back input. Leaving
 * starts the reverse slide and an overlay fade, and the update returns true only when that slide
 * reaches its target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SEngine;
using System;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.Interstitial
{
    /// <summary>
    /// Black overlay centred on the reference screen; its alpha animates through UpdateColours.
    /// </summary>
    class BlackOut : GameObject
    {
        public BlackOut()
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(0, 0, 0);
            SetAlpha(false, 0.2f, 0, 0.8f);
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
        }
        public void UpdateBlackOut(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }
        public void DrawBlackOut()
        {
            // Passes the reference resolution to Draw so the rectangle is stretched over the
            // reference screen.
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
        }
    }
    class FakeInterstitialDisplay
    {
        InterPoster poster;
        SEngine.LerpHandler_Float lerper;
        InterstitialExitButton exitbutton;
        int PosterIndex;
        BlackOut blackoit;
        Boolean Exiting;
        public FakeInterstitialDisplay(ContentManager contentmanager, Player player, ref PlayerDir.FakeAdvertType fakead)
        {
            Exiting = false;
            // Loaded only on first use and kept in AssetContainer, so later displays reuse the
            // same texture.
            if (AssetContainer.Interstitials == null)
            {
                AssetContainer.Interstitials = contentmanager.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Interstitials");
            }
            // The out parameter passes the chosen advert type back to the caller through fakead.
            PosterIndex = (player.stats.GetNextFakeInterstitial(out fakead));
            blackoit = new BlackOut();

            // Example: index 10 gives column 2, row 1, so the poster rect is (512, 384, 256, 384).
            int i0 = (PosterIndex % 8);
            int j0 = (PosterIndex / 8);
            poster = new InterPoster(new Rectangle(i0 * 256, j0 * 384, 256, 384));
            lerper = new LerpHandler_Float();
            // The poster starts at -1, which DrawFakeInterstitialDisplay turns into a 1024-unit
            // offset.
            lerper.SetLerp(true, -1f, 0f, 3f);
            exitbutton = new InterstitialExitButton();

        }
        public Boolean UpdateFakeInterstitialDisplay(float DeltaTime, Player player)
        {
            // Re-layout happens before input is read, so hit tests this frame use the new
            // orientation.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnROtate();
            }
            lerper.UpdateLerpHandler(DeltaTime);

            Boolean LeaveInterstitial = exitbutton.UpdateInterstitialExitButton(DeltaTime, player);

            // Taps count only after the slide-in has finished, and only if the exit button did not
            // already claim this frame's input.
            if (lerper.Value == 0 && !LeaveInterstitial)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0 || player.inputmap.CancelPressed)
                {
                    // Cancel leaves without opening anything; a plain tap opens the link for this
                    // poster's index.
                    if (!player.inputmap.CancelPressed)
                    {
                        INterstitialData.DoLink(PosterIndex);
                    }
                    LeaveInterstitial = true;
                }
            }

            if (LeaveInterstitial)
            {
                ExitNow();
            }
            blackoit.UpdateBlackOut(DeltaTime);

            if (Exiting)
            {
                // Returns true only after ExitNow has run and the slide-out has reached its
                // target.
                if (lerper.Value == lerper.TargetValue)
                {
                    return true;
                }
            }
            
            return false;
        }
        /// <summary>
        /// Guarded so that only the first call starts the slide-out and overlay fade; later calls
        /// do nothing.
        /// </summary>
        void ExitNow()
        {
            if (!Exiting)
            {
                Exiting = true;
                lerper.SetLerp(false, 0f, -1f, 3f, true);
                blackoit.SetAlpha(true, 0.2f, 0f, 0f);
            }
        }
        public void DrawFakeInterstitialDisplay()
        {
            blackoit.DrawBlackOut();
            // Example: a lerp value of -1 draws the poster 1024 units up, -0.5 draws it 512 up,
            // and 0 draws it in place.
            poster.DrawInterPoster(new Vector2(0, 1024 * lerper.Value));
            exitbutton.DrawInterstitialExitButton();
        }
        public void SetPositionsOnROtate()
        {
            exitbutton.SetPositionsOnRotate();
            poster.SetPositionsOnRotate();
        }
    }
    class InterPoster : GameObject
    {
        public InterPoster(Rectangle drawrect)
        {
            DrawRect = drawrect;
            SetDrawOriginToCentre();
        }
        public void UpdateInterPoster()
        {
        }
        public void DrawInterPoster(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.Interstitials, Offset);
        }
        public void SetPositionsOnRotate()
        {
            // Example: a 384-high cell gets scale 2 in landscape, before the ratio multiplier. In
            // portrait it gets 1024/384, about 2.67, before the rotation and width adjustments.
            this.scale = 768f / DrawRect.Height;

            if (Orientation.IsLandscape)
            {
                this.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                this.scale = 1024f / DrawRect.Height;
                this.scale = Rendering.OrientationMath.GetScaleToMatchRotation(scale);
                this.scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            // Centre of the 1024x768 reference screen.
            this.vLocation = new Vector2(512, 384);
        }
    }
    /// <summary>
    /// Exit button anchored by its bottom-right corner to the top-right of the reference screen.
    /// Its lerp runs from 1 to 0, and the draw turns that into an X offset of 300 to 0.
    /// </summary>
    class InterstitialExitButton : GameObject
    {
         SEngine.LerpHandler_Float lerper;
         Vector2 Position;
         Vector2 Size;
        public InterstitialExitButton()
        {
            DrawRect = new Rectangle(366, 333, 81, 26);
            SetDrawOriginToPoint(DrawOriginPosition.BottomRight);
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f);
        }
        public Boolean UpdateInterstitialExitButton(float DeltaTime, Player player)
        {
            Boolean ExitNow = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // All input is ignored until the button has fully slid in.
            if (lerper.Value == 0)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, Position, this.scale, Size.X, Size.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    ExitNow = true;
                }
                if (player.inputmap.BackTapped)
                {
                    // Clears the back flag so the same press is not handled again, and returns at
                    // once.
                    player.inputmap.BackTapped = false;
                    return true;
                }
            }
            return ExitNow;
        }
        public void DrawInterstitialExitButton()
        {
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, new Vector2(lerper.Value * 300, 0));
        }
        public void SetPositionsOnRotate()
        {
            vLocation = new Vector2(1024, 0);
            Size = new Vector2(DrawRect.Width, DrawRect.Height);
            this.scale = 2;
            // Example: the 81x26 rect at scale 2 gives Sizing (81, -26); the rotated result is
            // subtracted from vLocation to get the point passed to CheckPointCollision.
            Vector2 Sizing = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * -0.5f) * scale;
            Position = vLocation;
            Position -= Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Sizing, true, false, true);
            // The drawing scale replaces the fixed 2 only after the hit position has been computed
            // from it.
            this.scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);
            if (Orientation.IsLandscape)
            {
                Size.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                Size.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
        }
    }
    /// <summary>
    /// Maps an advert index to either a store link or a web address, and opens whichever one
    /// applies.
    /// </summary>
    class INterstitialData
    {
        internal static string GetURL(int Index, out SEngine.ExternalLinks externallink)
        {
            externallink = ExternalLinks.None;
        
            // An unmatched index, and any case that only sets a store link, returns this
            // single-space string.
            string URL = " "; 
		    switch ((PlayerDir.FakeAdvertType)Index)
		    {
                case PlayerDir.FakeAdvertType.TheLastVikings:
                    externallink = SEngine.ExternalLinks.TheLastVikings;
                    break;
                case PlayerDir.FakeAdvertType.UglyAnimals:
                    URL = "http://www.worldwildlife.org/";
                    break;
                case PlayerDir.FakeAdvertType.CampaignClicker:
                    externallink = SEngine.ExternalLinks.Campaign;
				    break;
                case PlayerDir.FakeAdvertType.Nasa:
				    URL = "http://climate.nasa.gov/";
				    break;
                case PlayerDir.FakeAdvertType.TinyDiceDungeon:
				    externallink = SEngine.ExternalLinks.TinyDiceDungeon;
				    break;
		    }

            return URL;
        }
        internal static void DoLink(int Index)
        {
            SEngine.ExternalLinks externallink;
            String URL = GetURL(Index, out externallink);
		    


            // A store link takes precedence; otherwise the browser opens whatever URL GetURL
            // returned.
            if (externallink != ExternalLinks.None)
		    {
			    SEngine.AppStoreLinker.OpenAppStore(externallink);
		    }
		    else
		    {
			    SEngine.AppStoreLinker.LaunchBrowser(URL);
		    }
        }
    }
}
