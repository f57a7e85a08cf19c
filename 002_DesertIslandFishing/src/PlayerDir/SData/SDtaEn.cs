/*
 * One shop deal: a store Identifier, an icon type, an enabled flag, and an integer kept in a
 * NumberObfiscatorV1 that is created from the constructor's MinX2V. DooThis applies the deal to
 * the player. If the stored value validates, GvePl receives half of it negated and the purchase
 * count rises; the type-specific rewards are given either way, and the player is saved. GetPV
 * prices deals by Identifier, and GetCnt gives the display count used by DData.
 */
namespace DesertIslandFishing.PlayerDir.SData
{
    class SDtaEn
    {

        public string Identifier;

        private SEngine.Objects.NumberObfiscatorV1 obfiscator;

        public ThisShopIconType thisShopIconType;

        private bool IsActive;

        public SDtaEn( string ID, int MinX2V, ThisShopIconType _thisShopIconType)
        {
            thisShopIconType = _thisShopIconType;
            Identifier = ID;
            obfiscator = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            obfiscator.ForceSetNewValue(Game1.Rnd, MinX2V);

        }

        public void EnableThisIAP(bool _IsActive)
        {
            IsActive = _IsActive;
        }
        public bool GetIsEnabled()
        {
            return IsActive;
        }

        /// <summary>
        /// Returns 50 × 4 = 200 for LOCAL_PRL_TO_GLD, 50 × 3 = 150 for LOCAL_SELFHELPBOOK, 1 for
        /// WATCH_SOME_AD and 0 for any other Identifier. Multiply becomes 100 only for an exact
        /// match of the literal below.
        /// </summary>
        public int GetPV()
        {
            int RVVnum = 0;
            int Multiply = 50;

            if (Identifier == "IT WILL NEVER EVER BE THIS")
            {
                Multiply = 100;
            }


            if (Identifier == "LOCAL_PRL_TO_GLD")
            {
                RVVnum = Multiply * 4;
            }
            else if (Identifier == "LOCAL_SELFHELPBOOK")
            {
                RVVnum = Multiply * 3;
            }
            else if (Identifier == "WATCH_SOME_AD")
            {
                RVVnum = 1;
            }

            return RVVnum;
        }



        public bool DooThis(Player player)
        {

            bool reval = false;

            // reval reports whether the stored value validated. Only then is the currency change
            // applied and the purchase counted, but the item rewards below are given either way.
            int pvcost = obfiscator.GetvallidateValue(ref reval);


            if (reval)
            {
                if (reval)
                {
                    // Integer division happens first: a value of 401 gives 401 / 2 = 200, and
                    // GvePl then receives -200.
                    player.inventory.GvePl(pvcost / 2 * -1, player.stats.analyticsProgress, true);
                }
            }

            if (thisShopIconType == ThisShopIconType.FirstTimeBuyerMonkeyPack || thisShopIconType == ThisShopIconType.MonkeySalepack)
            {
                player.herocontainer.gGP(DesertIslandFishing.Post_Data.Hero_Or_FriendName.AlexSelkirk);
                player.collection.BuyInventorySlot();
                // Every bait index gets 20. The hermit branch gives hooks instead of bait and a
                // different hero.
                for (int i = 0; i < player.inventory.hookinventory.GetBaitArray(); i++)
                {
                    player.inventory.hookinventory.GiveBait(i, 20);
                }
            }
            else if (thisShopIconType == ThisShopIconType.ResetAllMultipliers)
            {
                player.collection.ResetMultipliers();
            }
            else if (thisShopIconType == ThisShopIconType.SuperDroidPack)
            {
                player.inventory.GiveCoins(10000);
                player.Dr_One= true;
            }
            else if (thisShopIconType == ThisShopIconType.FirstTimeBuyerHermitPack || thisShopIconType == ThisShopIconType.HermitSalepack)
            {
                player.herocontainer.gGP(DesertIslandFishing.Post_Data.Hero_Or_FriendName.CoralPerson);
                player.collection.BuyInventorySlot();
                for (int i = 0; i < player.inventory.hookinventory.GetHookArray(); i++)
                {
                    player.inventory.hookinventory.GiveHook(i, 20);
                }
            }


            if (reval)
            {
                player.stats.AddTimesPurch(thisShopIconType, player);
            }

            // The player is saved on every call, even when validation fails.
            player.SaveThisPlayer(false, false, false);

            return reval;
        }

        public int GetCnt()
        {
            // Uses the value without validation. A stored 400 returns -200, and a stored -400
            // returns 200.
            return obfiscator.GetUnvallidatedValue() / 2 * -1;
        }

        /// <summary>
        /// return true if this fits, not disabled, etc
        /// </summary>
        public bool GetState(Player player)
        {
            // Always returns true, and the player argument is not used.
            return true;
        }
    }
}
