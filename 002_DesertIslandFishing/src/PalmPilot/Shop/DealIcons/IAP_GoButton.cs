using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.PlayerDir.SData;
using DesertIslandFishing.TackleBox.ProductPage;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
    /// <summary>
    /// The buy button of a shop deal. Pearl deals, the ad deal and the multiplier reset first open
    /// their more-info page from the strip; there the pearl deals show their pearl price. Store
    /// deals show the store's price. The press itself is handled by the deals array.
    /// </summary>
    class IAP_GoButton
    {
        public AmazBuyButton spendbutton;
        Vector2 Location;

        public IAP_GoButton(TaldeVan.TaldeVanManager iapmanager, SDtaEn sda, bool IsOnStrip, Player player)
        {
            spendbutton = new AmazBuyButton(false);

            bool UsesPearls = sda.thisShopIconType == ThisShopIconType.BuySelfHelpBook || sda.thisShopIconType == ThisShopIconType.SwitchPearlsToGold;
            bool HasMoreInfo = UsesPearls || sda.thisShopIconType == ThisShopIconType.WatchAds || sda.thisShopIconType == ThisShopIconType.ResetAllMultipliers;

            if (IsOnStrip && HasMoreInfo)
            {
                spendbutton.SetUpAsMoreInfo();
            }
            else if (UsesPearls)
            {
                spendbutton.SetUpAsUsePearlsInShop(player, sda.GetPV());
            }
            else
            {
                spendbutton.AddTextt(iapmanager.GetCost(sda.Identifier), false, true, false);
                spendbutton.SetUpAsIAP();
            }
        }

        /// <summary>
        /// True when the button is pressed.
        /// </summary>
        public bool UpdateIAP_GoButton(float DeltaTime, Vector2 Offset, Player player)
        {
            return spendbutton.UpdateAmazBuyButton(player, Offset, DeltaTime);
        }

        public void DrawIAP_GoButton(Vector2 Offset)
        {
            spendbutton.DrawAmazBuyButton(Offset);
        }

        /// <summary>
        /// On a strip the button sits at the strip's right; on the more-info page at the point
        /// given by the page.
        /// </summary>
        public void SetPositonsOnRotate(bool IsMoreInfo)
        {
            Location = IsMoreInfo ? Vector2.Zero : new Vector2(330f, 0f);
            if (!IsMoreInfo && !Orientation.IsLandscape)
                Location.X *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            spendbutton.SetPositionsOnRotate(Location);
        }
    }
}
