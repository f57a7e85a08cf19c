/*
 * Pairs a back button with a localized page title chosen from the friends screen state. The update
 * only passes on the button's result. SetPositionsOnRotate works out one vertical centre and lines
 * up both the button and the heading on it.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.Friends
{
    /// <summary>
    /// Back arrow and page title at the top of a friends page. The hardware back button counts as
    /// the arrow.
    /// </summary>
    class BackButtonAndHeading : GameObject
    {
        TackleBox.ProductPage.AmaBackButton backbutton;
        string Heading;

        public BackButtonAndHeading(PartyScreenState state) : base()
        {
            backbutton = new TackleBox.ProductPage.AmaBackButton();
            Heading = GetHeading(state);
            SetPositionsOnRotate();
        }

        static string GetHeading(PartyScreenState state)
        {
            // Any state without its own case keeps the general friends title.
            StringID id = StringID.Friends;
            switch (state)
            {
                // Several states share one title, so a new state needs a case here to get its own
                // heading.
                case PartyScreenState.ShowingSIgnInMessage: id = StringID.SignIn; break;
                case PartyScreenState.AddingFriends:
                case PartyScreenState.AddFriendPickSource:
                case PartyScreenState.AddingFriendFromSocialNetwork: id = StringID.COD_AddFriends; break;
                case PartyScreenState.EnterUserCode: id = StringID.AddFriendFromCode; break;
                case PartyScreenState.ShareUserCode:
                case PartyScreenState.ShowingFriendCode: id = StringID.FriendCode; break;
                case PartyScreenState.SwitchDisplayName: id = StringID.DisplayName; break;
                case PartyScreenState.FishingClub: id = StringID.FishingClub; break;
            }
            return SEngine.Localization.Localization.GetText((int)id).ToUpper();
        }

        /// <summary>
        /// True when the back arrow (or the back key) was used.
        /// </summary>
        public bool UpdateBackButtonAndHeading(Player player, Vector2 Offset)
        {
            return backbutton.UpdateAmaBackButton(player, Offset);
        }

        public void DrawBackButtonAndHeading(Vector2 Offset)
        {
            backbutton.DrawAmaBackButton(Offset);
            TextFunctions.DrawJustifiedText(Heading, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        public void SetPositionsOnRotate()
        {
            // In landscape the centre is 50 below the task bar, scaled by the upward screen ratio.
            // Portrait uses 30, scaled by the portrait width reduction multiplier.
            float YCentre = MobileDeviceFrame.TaskBarHeight + MobileDeviceFrame.TopSpace + 50f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            if (!Orientation.IsLandscape)
                YCentre = MobileDeviceFrame.TaskBarHeight + MobileDeviceFrame.TopSpace + 30f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            backbutton.SetPositionsOnRotate(YCentre);

            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleFour);
            // The heading is raised by half the height of one text line at its scale, so it sits
            // about the same centre line as the arrow.
            vLocation = new Vector2(512f, YCentre - SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * scale * 0.5f);
        }
    }
}
