/*
 * Builds the in-app purchase entries from the IDs returned by InitializeSData.GetSData, giving
 * each one an icon type and a number by its position, and registers the same IDs with platform
 * identifiers on the TaldeVan manager. SetUpAVailablePurchases then composes the shop list shown
 * to the player from those entries plus local-only entries such as ad watching, pearls-to-gold and
 * the self-help book, choosing packs from the player's purchase counts, unlocked heroes and days
 * checked in. The static helpers turn an entry's icon type into upper-case localized titles and
 * descriptions.
 */
using System;
using System.Collections.Generic;

using BrasaVel;
using SEngine;
using DesertIslandFishing.Post_Data;
using System.Linq;

namespace DesertIslandFishing.PlayerDir.SData
{
    class SDta
    {

        /// <summary>
        /// Every store entry in GetSData order; SetUpAVailablePurchases picks Alli[0] to Alli[7] by
        /// position, so the list must hold at least eight entries.
        /// </summary>
        public List<SDtaEn> Alli;

        /// <summary>
        /// Entries currently on offer, in display order; rebuilt from scratch on every
        /// SetUpAVailablePurchases call.
        /// </summary>
        public List<SDtaEn> CUrrentAlli;





        public SDta(TaldeVan.TaldeVanManager taldevanmanager)
        {

            Alli = new List<SDtaEn>();

            List<string> Ds = InitializeSData.GetSData();

            ThisShopIconType ShopIcoType = ThisShopIconType.SmallPearls;

            for (int i = 0; i < Ds.Count; i++)
            {
                // Reset to 0 for each ID; ShopIcoType is not reset, so any ID past index 8 reuses
                // the ResetAllMultipliers icon type with 0.
                int Pop = 0;



                if (i == 0)
                {

                    ShopIcoType = ThisShopIconType.SmallPearls;
                    Pop = -500;
                }



                else if (i == 1)
                {

                    ShopIcoType = ThisShopIconType.MediumPearls;
                    Pop = -1500;
                }


                else if (i == 2)
                {

                    ShopIcoType = ThisShopIconType.BigPearls;
                    Pop = -3500;
                }




                else if (i == 3)
                {

                    ShopIcoType = ThisShopIconType.FirstTimeBuyerMonkeyPack;
                    Pop = -3200;
                }


                else if (i == 4)
                {

                    ShopIcoType = ThisShopIconType.MonkeySalepack;
                    Pop = -3200;
                }


                else if (i == 5)
                {

                    ShopIcoType = ThisShopIconType.FirstTimeBuyerHermitPack;
                    Pop = -3200;
                }


                else if (i == 6)
                {

                    ShopIcoType = ThisShopIconType.HermitSalepack;
                    Pop = -3200;
                }


                else if (i == 7)
                {

                    ShopIcoType = ThisShopIconType.SuperDroidPack;
                    Pop = -200;
                }


                else if (i == 8)
                {

                    ShopIcoType = ThisShopIconType.ResetAllMultipliers;
                    Pop = 0;
                }


                Alli.Add(new SDtaEn(Ds[i], Pop, ShopIcoType));
            }



            string android = "";
            string apple = "";

            android = "com.aldezo.desertislandfishing";

            apple = "com.aldezo.mobile.islandfishing";

            // Passes the whole ID list, so the manager sees every entry including those never
            // shown by SetUpAVailablePurchases.
            taldevanmanager.SetUpIdentifiers(Ds, android, apple);


        }


        /// <summary>
        /// Re-enables every entry in Alli before rebuilding the offer list; the list created here
        /// is replaced straight away by SetUpAVailablePurchases.
        /// </summary>
        public void ScrubSDta(Player player)
        {



            CUrrentAlli = new List<SDtaEn>();



            for (int i = 0; i < Alli.Count; i++)
            {
                Alli[i].EnableThisIAP(true);

            }


            SetUpAVailablePurchases(player);






            
        }


        internal static string GetThisShopIconTypeToString(ThisShopIconType shopicontype)
        {
            // Any type without a case (none of the listed ones) returns a single space, which
            // ToUpper leaves unchanged.
            string BuildOutput = " ";


            switch (shopicontype)
            {

                case ThisShopIconType.SmallPearls:

                    BuildOutput = SEngine.Localization.Localization.GetText(1470);

                    // localization - iap pack 1: Fresh catch
                    break;

                case ThisShopIconType.MediumPearls:


                    BuildOutput = SEngine.Localization.Localization.GetText(1471);
                    // localization - iap pack 2: Healthy Portion
                    break;

                case ThisShopIconType.BigPearls:

                    BuildOutput = SEngine.Localization.Localization.GetText(1472);
                    // localization - iap pack 3: Satisfying Meal


                    break;


                case ThisShopIconType.FirstTimeBuyerMonkeyPack:

                    BuildOutput = SEngine.Localization.Localization.GetText(1758);

                    // localization - iap pack 4 indv: Mega meal deal

                    break;


                case ThisShopIconType.MonkeySalepack:

                    BuildOutput = SEngine.Localization.Localization.GetText(1758);

                    // localization - iap pack 5 sale: Mega meal deal

                    break;






                case ThisShopIconType.FirstTimeBuyerHermitPack:

                    BuildOutput = SEngine.Localization.Localization.GetText(1758);

                    // localization - iap pack 6 indv: Mega meal deal

                    break;


                case ThisShopIconType.HermitSalepack:

                    BuildOutput = SEngine.Localization.Localization.GetText(1758);

                    // localization - iap pack 7 sale: Mega meal deal

                    break;

               
                case ThisShopIconType.BuySelfHelpBook:

                    BuildOutput = SEngine.Localization.Localization.GetText(1846);

                    // localization - Self help individual
                    break;

                case ThisShopIconType.SwitchPearlsToGold:

                    BuildOutput = SEngine.Localization.Localization.GetText(1845);


                    break;

                case ThisShopIconType.WatchAds:

                    BuildOutput = SEngine.Localization.Localization.GetText(2097);

               

                    break;


                case ThisShopIconType.SuperDroidPack:

                    BuildOutput = SEngine.Localization.Localization.GetText(2137);

                 
                    break;


                case ThisShopIconType.ResetAllMultipliers:

                    BuildOutput = SEngine.Localization.Localization.GetText(2139);

                   

                    break;

            }



            return BuildOutput.ToUpper();
        }


        /// <summary>
        /// Types with no branch of their own, such as the three pearl packs, fall through to the
        /// last branch, which puts the entry's count between texts 1473 and 1474.
        /// </summary>
        internal static string GetThisShopIconDescription(SDtaEn sda)
        {
            string BuildOutput = " ";


            if (sda.thisShopIconType == ThisShopIconType.FirstTimeBuyerMonkeyPack)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(1761);

            }
            else if (sda.thisShopIconType == ThisShopIconType.MonkeySalepack)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(1886);

            }
            else if (sda.thisShopIconType == ThisShopIconType.FirstTimeBuyerHermitPack)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(1761);

            }
            else if (sda.thisShopIconType == ThisShopIconType.SuperDroidPack)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(2138);

            }
            else if (sda.thisShopIconType == ThisShopIconType.ResetAllMultipliers)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(2140);

            }
            else if (sda.thisShopIconType == ThisShopIconType.HermitSalepack)
            {
                BuildOutput = SEngine.Localization.Localization.GetText(1886);

            }
            else if (sda.thisShopIconType == ThisShopIconType.SwitchPearlsToGold)
            {

                BuildOutput = string.Format(SEngine.Localization.Localization.GetText(1848), sda.GetCnt());

            }

            else if (sda.thisShopIconType == ThisShopIconType.BuySelfHelpBook)
            {

                BuildOutput = SEngine.Localization.Localization.GetText(1847);

            }

            else if (sda.thisShopIconType == ThisShopIconType.WatchAds)
            {

                BuildOutput = string.Format(SEngine.Localization.Localization.GetText(2096));

            }
            
            else
            {

                BuildOutput = SEngine.Localization.Localization.GetText(1473) + " " + sda.GetCnt() + " " + SEngine.Localization.Localization.GetText(1474);

            }




            return BuildOutput.ToUpper();
        }




        public void SetUpAVailablePurchases(Player player)
        {
            // Order of the offer list: ad entry, the droid pack if eligible, at most one rotating
            // first-time pack, the three pearl packs, pearls-to-gold, then the self-help book.
            CUrrentAlli = new List<SDtaEn>();

            SDtaEn ads = new SDtaEn("WATCH_SOME_AD", -1, ThisShopIconType.WatchAds);
            ads.EnableThisIAP(true);
            CUrrentAlli.Add(ads);



            // Alli[7] is the SuperDroidPack entry from the constructor; it is offered only if it
            // was never bought and player.Dr_One is false.
            if (player.stats.GetTimesPurch(ThisShopIconType.SuperDroidPack) == 0 && !player.Dr_One)
            {
                CUrrentAlli.Add(Alli[7]);
            }


            SDtaEn cur;

            // UsingFirst stays false here, so the first-time entries Alli[3] and Alli[5] are added
            // and the sale entries Alli[4] and Alli[6] are not.
            bool UsingFirst = false;

            List<ThisShopIconType> opts = new List<ThisShopIconType>();

            if (player.stats.GetTimesPurch(ThisShopIconType.FirstTimeBuyerMonkeyPack) == 0 && player.stats.GetTimesPurch(ThisShopIconType.MonkeySalepack) == 0)
            {
                opts.Add(ThisShopIconType.FirstTimeBuyerMonkeyPack);
            }

            // The hermit pack is a candidate only when neither of its variants was bought and the
            // CoralPerson hero is unlocked.
            if (player.stats.GetTimesPurch(ThisShopIconType.FirstTimeBuyerHermitPack) == 0 && player.stats.GetTimesPurch(ThisShopIconType.HermitSalepack) == 0 && player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.CoralPerson, player))
            {
                opts.Add(ThisShopIconType.FirstTimeBuyerHermitPack);
            }


            int DaysForSales = 2;

            if(opts.Count() > 0)
            {
                // Rotates the candidates every two check-in days: with both candidates, day 5
                // gives 5 / 2 = 2, 2 % 2 = 0 (monkey pack), and day 6 gives 3 % 2 = 1 (hermit
                // pack); with one candidate the index is always 0.
                int place = player.tp.days_CheckedIn.GetUnvallidatedValue() / DaysForSales % opts.Count();


                switch (opts[place])
                {
                    case ThisShopIconType.FirstTimeBuyerMonkeyPack:
                        if (UsingFirst)
                        {
                            CUrrentAlli.Add(Alli[4]);
                        }
                        else
                        {
                            CUrrentAlli.Add(Alli[3]);
                        }
                        break;


                    case ThisShopIconType.FirstTimeBuyerHermitPack:

                        if (UsingFirst)
                        {
                            CUrrentAlli.Add(Alli[6]);
                        }
                        else
                        {
                            CUrrentAlli.Add(Alli[5]);
                        }

                        break;



                }
            }









                // The three pearl packs, indices 0 to 2 of Alli, are always offered.
                CUrrentAlli.Add(Alli[0]);
            CUrrentAlli.Add(Alli[1]);
            CUrrentAlli.Add(Alli[2]);


            cur = new SDtaEn("LOCAL_PRL_TO_GLD", -20000, ThisShopIconType.SwitchPearlsToGold);
            cur.EnableThisIAP(true);



         

            CUrrentAlli.Add(cur);



            cur = new SDtaEn("LOCAL_SELFHELPBOOK", 1, ThisShopIconType.BuySelfHelpBook);
            cur.EnableThisIAP(true);

            CUrrentAlli.Add(cur);

          





        }


    }
}
