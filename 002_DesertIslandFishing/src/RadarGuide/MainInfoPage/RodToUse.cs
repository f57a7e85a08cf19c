/*
 * Builds the radar guide's advice on which rod to use for a fish, shown as a rod portrait and a
 * UseThisThing panel. The constructor asks RadarCalculator which rod is needed, and which hero it
 * is for, through ref parameters that also set the equipped, owned and deep-enough flags. Those
 * flags pick the panel text and its button. Each frame, UpdateRodToUse passes input to the panel.
 * On a press, it either equips the owned rod or opens the tackle box at that rod's listing through
 * static TackleBoxManager fields.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.RadarGuide.MainInfoPage.UseThis;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Rods;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.TackleBox;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using RowContainer = DesertIslandFishing.TackleBox.RowContainer;


namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class RodToUse
    {
        UseThisThing usethis;
        SimplePortraitObject simpleimage;

        public bool RodIsEquipped = false;
        public bool RodIsOwned = false;
        public bool RodGoesDeepEnough = false;

        Hero_Or_FriendName heroForTargetIsland;
        int RodIndex = 0;

        public RodToUse(int FishIndex, Player player)
        {
            // All three flags, RodIndex and heroForTargetIsland are filled in only by this call,
            // so it must come before everything below that reads them.
            RadarCalculator.CheckIsRightRod(player, FishIndex, ref RodIndex, ref RodIsEquipped, ref RodIsOwned, ref RodGoesDeepEnough, ref heroForTargetIsland);


            simpleimage = new SimplePortraitObject();
            simpleimage.SetUpAsRod(RodIndex);
            var tex = string.Format(Localization.GetText(2088), RodData.rod_entries[RodIndex].GetName());
            // A rod that is equipped but too shallow gets text 2092 instead of the prompt that
            // names the rod.
            if (!this.RodGoesDeepEnough && this.RodIsEquipped)
            {
                tex = Localization.GetText(2092);
            }
            // The panel is shown as satisfied only when the rod is both equipped and deep enough.
            usethis = new UseThisThing(this.RodIsEquipped && this.RodGoesDeepEnough, tex, false);


            // Only an owned rod that reaches the depth can be equipped here. A rod that is not
            // owned, or is too shallow, gets the shop button.
            if (this.RodIsOwned && this.RodGoesDeepEnough)
            {
                usethis.minibuttonpanel.SetUpAsSwitchToEquip();
            }
            else
            {
                usethis.minibuttonpanel.SetUpAsSBuyInShop();
            }


        }

        public bool UpdateRodToUse(Vector2 Offset, Player player, float DeltaTime, BaseDevicePageHandler device)
        {
            var needToSwitch = false;
            if (usethis.UpdateUseThisThing(Offset, player, DeltaTime))
            {
                if (this.RodIsOwned)
                {
                    if (!this.RodIsEquipped)
                    {
                        // Equips the rod for the hero linked to the target island. The rodinfo
                        // array is indexed by that hero's enum value.
                        player.inventory.rodinfo[(int)heroForTargetIsland].SetSeletcedROdForSpecificHero(heroForTargetIsland, this.RodIndex, player);

                        // Equipping a rod that is too shallow rebuilds the panel with text 2092
                        // and a shop button. It also marks the rod as equipped, so the next press
                        // takes the tackle-box branch below.
                        if (this.RodGoesDeepEnough == false)
                        {
                            this.RodIsEquipped = true;
                            var tex = Localization.GetText(2092);
                            usethis = new UseThisThing(this.RodIsEquipped && this.RodGoesDeepEnough, tex, false);
                            needToSwitch = true;
                            usethis.minibuttonpanel.SetUpAsSBuyInShop();
                        }
                        else
                        {
                            // The rod is now equipped and deep enough, so the panel shows a tick
                            // and the method returns false.
                            usethis.SetToTick();
                        }
                    }
                    else
                    {
                        if (!this.RodGoesDeepEnough)
                        {
                            // The rod is already equipped but too shallow, so the press opens the
                            // tackle box and points the shortcut at this rod's Rods listing.
                            device.ForcePressShortCut(IconButtonType.TackleBox);
                            needToSwitch = true;
                            TackleBoxManager.ShortCutToThisListing = this.RodIndex;
                            TackleBoxManager.shortcuttothisproduct = RowContainer.ProductType.Rods;
                        }
                    }
                }
                else
                {
                    // The rod is not owned, so the press opens the tackle box at this rod's
                    // listing.
                    device.ForcePressShortCut(IconButtonType.TackleBox);
                    TackleBoxManager.ShortCutToThisListing = this.RodIndex;
                    TackleBoxManager.shortcuttothisproduct = RowContainer.ProductType.Rods;
                    needToSwitch = true;
                }
            }
            // The method returns true when a press opened the tackle box or equipped a rod that is
            // too shallow.
            return needToSwitch;
        }


        public void DrawRodToUse(Vector2 Offset)
        {
            usethis.DrawUseThisThing(Offset);
            // The portrait is drawn at the panel location plus its PortraitOffset plus the
            // caller's Offset, so it moves with the panel.
            simpleimage.DrawSimplePortraitObject(usethis.vLocation + usethis.PortraitOffset + Offset);
        }

        public void SetPositionsOnRotate(ref float XHeight, Player player)
        {
            // XHeight is passed on by ref to the panel's layout.
            usethis.SetPositionsOnRotate(ref XHeight);
            simpleimage.SetPositionsOnRotate();
        }

    }
}
