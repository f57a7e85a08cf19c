/*
 * Builds the upper-cased, localized body text and heading for a shop deal's detail view, choosing
 * the text by the deal's icon type. GetDDate joins localized strings, fixed amounts and '~'
 * separators. For the self-help book and pearls-to-gold deals it also adds a line that compares
 * player.inventory.GetPl(true) with the price from sda.GetPV. For WatchAds it reads the advert
 * result, and on ErrorNotAvailable it repeats the day check with true and grants 5 through GvePl,
 * so building the text can change player state. GetDHeading returns one heading per type, or a
 * single space.
 */
using System;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Shop
{
    class DData
    {
        internal static string GetDDate(DesertIslandFishing.PlayerDir.SData.ThisShopIconType icontype, Player player, DesertIslandFishing.PlayerDir.SData.SDtaEn sda)
        {
            // Text starts as a single space. A type that matches no branch therefore returns " ",
            // and the BuySelfHelpBook and SwitchPearlsToGold texts keep a leading space.
            string Text = " ";

            // Both monkey pack types share one body, and only the first localized line differs
            // between them.
            if (icontype == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerMonkeyPack || icontype == PlayerDir.SData.ThisShopIconType.MonkeySalepack)
            {


                if (icontype == PlayerDir.SData.ThisShopIconType.MonkeySalepack)
                {
                    Text = SEngine.Localization.Localization.GetText(Localization.Text.DEAL_MonkeySalepack);
                }
                else
                {
                    Text = SEngine.Localization.Localization.GetText(Localization.Text.DEAL_FirstTimeBuyerExtra);
                }

                // '~' separates entries in the built text, so '~~' leaves an empty entry after the
                // title.
                Text = Text + "~~";

                // The amounts 1600, 20 and 10 are literals in the text and are not read from the
                // deal data, so any change to them must be made here.
                Text = Text + "* 1600 " + SEngine.Localization.Localization.GetText(Localization.Text.Shell_Coin_Text_less);

                Text = Text + "~";

                Text = Text + "* 20 " + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_S_Bait);

                Text = Text + "~" + "* ";

                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_CollectionSlots);
                Text = Text + "~";


                Text = Text + "* 10 " + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_PearlString);

                Text = Text + "~";

                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_MonkeyFree);
                Text = Text + "~";

                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_ForeverStatement);
            }
            else if (icontype == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerHermitPack || icontype == PlayerDir.SData.ThisShopIconType.HermitSalepack)
            {

                // The hermit sale pack uses the DEAL_MonkeySalepack title key. Its body differs
                // from the monkey body only in the bait line (DEAL_H_Bait) and in the
                // free-character line, which is also prefixed with '* ' here.
                if (icontype == PlayerDir.SData.ThisShopIconType.HermitSalepack)
                {
                    Text = SEngine.Localization.Localization.GetText(Localization.Text.DEAL_MonkeySalepack);
                }
                else
                {
                    Text = SEngine.Localization.Localization.GetText(Localization.Text.DEAL_FirstTimeBuyerExtra);
                }

                Text = Text + "~~";

                Text = Text + "* 1600 " + SEngine.Localization.Localization.GetText(Localization.Text.Shell_Coin_Text_less);

                Text = Text + "~";

                Text = Text + "* 20 " + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_H_Bait);

                Text = Text + "~" + "* ";

                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_CollectionSlots);
                Text = Text + "~";

                Text = Text + "* 10 " + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_PearlString);

                Text = Text + "~" + "* ";
                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_MonkeyFree_Hermit);
                Text = Text + "~";


                Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_ForeverStatement);

            }
            else if (icontype == PlayerDir.SData.ThisShopIconType.SuperDroidPack)
            {
                Text = SEngine.Localization.Localization.GetText(Localization.Text.DR1REWARD);

            }
            else if (icontype == PlayerDir.SData.ThisShopIconType.ResetAllMultipliers)
            {
                // The count returned by GetFishWithReducedMultipliers fills argument {0} of the
                // MULTIPLIERSREDUCED format.
                int plmuiltipliers = player.collection.GetFishWithReducedMultipliers();
                Text = String.Format(SEngine.Localization.Localization.GetText(Localization.Text.MULTIPLIERSREDUCED), plmuiltipliers);

            }

            else if (icontype == PlayerDir.SData.ThisShopIconType.BuySelfHelpBook || icontype == PlayerDir.SData.ThisShopIconType.SwitchPearlsToGold ||
                icontype == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.WatchAds)
            {
                // This balance is compared with the deal's price at the end of the block. It is
                // not used for WatchAds.
                int plcurrent = player.inventory.GetPl(true);

                if (icontype == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.BuySelfHelpBook)
                {
                    Text = Text + SEngine.Localization.Localization.GetText(Localization.Text.DEAL_SELFHELPBOOK);
                }
                else if (icontype == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.WatchAds)
                {
                    #region 
                    int onedaiframes = 0;
                    // The day check is called with false here and with true only in the branch
                    // that grants the reward. Only the sign of onedaiframes is used to pick the
                    // message.
                    player.tp.tpFM24.HasOneDayPassedForThisPlayer(Game1.timemanager, out onedaiframes, false);


                    if (onedaiframes > 0)
                    {
                        // GetAdvertResult(false) is called again for each comparison. ErrorOk and
                        // ErrorAlreadyShowing leave Text as the single space.
                        if (SpringAdvert.AdvertManager.GetAdvertResult(false) ==
                             SpringAdvert.AdvertResult.ErrorOk || SpringAdvert.AdvertManager.GetAdvertResult(false) == SpringAdvert.AdvertResult.ErrorAlreadyShowing)
                        {

                        }
                        else if (SpringAdvert.AdvertManager.GetAdvertResult(false) == SpringAdvert.AdvertResult.ErrorNotAvailable)
                        {
                            // On ErrorNotAvailable the day check is repeated with true, a fixed 5
                            // (1 multiplied by 5) is given through GvePl, and the watched message
                            // replaces Text.
                            player.tp.tpFM24.HasOneDayPassedForThisPlayer(Game1.timemanager, out onedaiframes, true);
                            Text = SEngine.Localization.Localization.GetText(SEngine.Localization.Localization.Text.PEARL_Watched);
                            int pl = 1;
                            pl *= 5;
                            player.inventory.GvePl(pl, player.stats.analyticsProgress, false);
                        }
                        else if (SpringAdvert.AdvertManager.GetAdvertResult(false) == SpringAdvert.AdvertResult.ErrorConnection)
                        {
                            Text = SEngine.Localization.Localization.GetText(SEngine.Localization.Localization.Text.PEARL_NOINTERNET);
                        }
                        else
                        {
                            Text = SEngine.Localization.Localization.GetText(Localization.Text.PEARL_FAILED);
                        }
                    }
                    else if (onedaiframes <= 0)
                    {
                        Text = SEngine.Localization.Localization.GetText(Localization.Text.PEARL_CANT_YET);
                    }
                    #endregion
                }
                else
                {
                    // sda.GetCnt() fills {0}. If the unvalidated value is -400, that gives -400 /
                    // 2 * -1 = 200.
                    Text = Text + String.Format(SEngine.Localization.Localization.GetText(SEngine.Localization.Localization.Text.Local_Buy_With_Pearl), sda.GetCnt());
                }




                // The price depends only on Identifier: 200 for LOCAL_PRL_TO_GLD and 150 for
                // LOCAL_SELFHELPBOOK.
                int plstands = sda.GetPV();


                Text = Text + "~" + "~";

                if (icontype != DesertIslandFishing.PlayerDir.SData.ThisShopIconType.WatchAds)
                {
                    // Both formats receive the balance as {0} and the price as {1}. Example: a
                    // balance of 120 against a price of 150 picks YOUDONTHAVEENOUFH, and a balance
                    // of 150 picks YOUARESURE.
                    if (plcurrent < plstands)
                    {
                        Text = Text + String.Format(SEngine.Localization.Localization.GetText(Localization.Text.YOUDONTHAVEENOUFH), plcurrent, plstands);
                    }
                    else
                    {
                        Text = Text + String.Format(SEngine.Localization.Localization.GetText(Localization.Text.YOUARESURE), plcurrent, plstands);
                    }
                }

            }
            // Every branch is upper-cased here, including the single-space result.
            return Text.ToUpper();
        }

        /// <summary>
        /// Returns a localized heading for the monkey packs, hermit packs, SwitchPearlsToGold,
        /// ResetAllMultipliers and SuperDroidPack. Other types, such as BuySelfHelpBook and
        /// WatchAds, get " ". Only the reset and super-droid headings are upper-cased here.
        /// </summary>
        internal static string GetDHeading(DesertIslandFishing.PlayerDir.SData.ThisShopIconType icontype)
        {
            string rv = " ";

            if (icontype == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerMonkeyPack || icontype == PlayerDir.SData.ThisShopIconType.MonkeySalepack)
            {
                return SEngine.Localization.Localization.GetText(Localization.Text.Local_Make_me_Monkey);
            }
            if (icontype == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerHermitPack || icontype == PlayerDir.SData.ThisShopIconType.HermitSalepack)
            {
                return SEngine.Localization.Localization.GetText(Localization.Text.Make_Me_Hermit_Plz);
            }
            if (icontype == PlayerDir.SData.ThisShopIconType.SwitchPearlsToGold)
            {
                return SEngine.Localization.Localization.GetText(Localization.Text.Local_Buy_With_Pearl_This);
            }
            if (icontype == PlayerDir.SData.ThisShopIconType.ResetAllMultipliers)
            {
                return SEngine.Localization.Localization.GetText(Localization.Text.RESETMUILTIS).ToUpper();
            }
            if (icontype == PlayerDir.SData.ThisShopIconType.SuperDroidPack)
            {
                return SEngine.Localization.Localization.GetText(Localization.Text.DRONE_ONE_REWARDS).ToUpper();
            }

            return rv;
        }

    }
}
