/*
 * Runs the hero selection screen, which slides in sideways and opens on the island map. From the
 * map the player can switch to the hero view, open a hero buy pop-up or ask to visit another
 * island, and the hero view can switch back to the map. Everything is drawn at the lerped
 * horizontal Offset, and exit input is read only once the slide-in has reached 0. Choosing another
 * hero, or leaving after the island changed, hands over to CharacterSwap with a fade; otherwise
 * leaving slides the screen off.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.MapScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SpringAdvert;
using TaldeVan;

namespace DesertIslandFishing.HeroSelection
{
    class HeroSelectionManager
    {
        bool ViewingMapScreen;

        LerpHandler_Float lerper;
        Vector2 Offset;
        bool Exiting;

        MobileDeviceFrame device;

        HeroSelectionGFXContainer gfxcontainer;
        MapScreenManager mapscreenmanager;
     

        HeroButtonMatrix buttonmatrix;

        MapScreen.Map.HBuyPopUp hbuyer;

        bool HBuyPopUpIsActive;

        /// <summary>
        /// Compared with the current island on exit to choose between a character swap and a plain
        /// slide-off.
        /// </summary>
        WorldRenderer.Island.IslandName islandOnEntering;

        public HeroSelectionManager(Player player)
        {
            islandOnEntering = GameFlags.GetIslandName();


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024f, 0f, 3f, true);
            Exiting = false;

            Game1.gamestate = GAMESTATE.HeroSelection;

           

            device = new MobileDeviceFrame();


            bool makedpadvisible = true;

            if(FlagSettings.IsBigPictureMode)
            {
                makedpadvisible = false;
            }
            gfxcontainer = new HeroSelectionGFXContainer(player, false, player.herocontainer.GetSelectedHero(), makedpadvisible);

            mapscreenmanager = new MapScreenManager(player);
            ViewingMapScreen = true;

            GameHudManager.ShortCutManagerIsSwitchingState = false;


            buttonmatrix = new HeroButtonMatrix(gfxcontainer.bannerandstuff.revisedheroselection);

            SetPositionsOnRotate();
           
            
        }

        public void UpdateHeroSelectionManager(float DeltaTime, Player player, TaldeVanManager taldeVanmanager)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0f);

            bool ForceExitToVisitNewIsland = false;

            buttonmatrix.UpdateHeroButtonMatrix(DeltaTime, player, gfxcontainer.bannerandstuff.revisedheroselection, Offset,gfxcontainer.wallpostsmanager,gfxcontainer.aboutmanager,ViewingMapScreen,mapscreenmanager.maplayout);

            
            Post_Data.Hero_Or_FriendName NewHero = Post_Data.Hero_Or_FriendName.None;
            if (HBuyPopUpIsActive)
            {
                // While the pop-up is open the map is not updated; a true return closes it.
                if(hbuyer.UpdateHBuyPopUp(DeltaTime,Offset,player,taldeVanmanager))
                {
                    HBuyPopUpIsActive = false;
                }
            }


            if(ViewingMapScreen && HBuyPopUpIsActive == false)
            {
                bool ViewingButNeedToTGoBackToHero = false;

                bool Buypopupclicked = false;

                bool ForceToNewIsland;
                // Out and ref flags report a switch to the hero view, a buy pop-up request and a
                // forced exit to visit a new island.
                mapscreenmanager.UpdateMapScreenManager(player, DeltaTime, ref ViewingButNeedToTGoBackToHero, Offset, ref Buypopupclicked,out ForceToNewIsland,out ForceExitToVisitNewIsland);


                if(ViewingButNeedToTGoBackToHero)
                {
                    ViewingMapScreen = false;

                    bool makedpadvisible = true;

                    if (FlagSettings.IsBigPictureMode)
                    {
                        makedpadvisible = false;
                    }

                    // Built for livestats.heroeForShowingMessages rather than the selected hero;
                    // the hero view block below runs in the same frame, so the new container
                    // updates at once.
                    gfxcontainer = new HeroSelectionGFXContainer(player, false, player.livestats.heroeForShowingMessages,makedpadvisible);
                    SetPositionsOnRotate();
                }

                if(Buypopupclicked)
                {
                    // The pop-up is for the hero tied to the selected island, and its constructor
                    // sets HBuyPopUpIsActive through the ref.
                    hbuyer = new MapScreen.Map.HBuyPopUp(WorldRenderer.Island.IslandData.GetIslandNameToHero(mapscreenmanager.maplayout.SelectedIsland),player, ref HBuyPopUpIsActive);
                }
            }


            if(ViewingMapScreen == false)
            {

                bool HeroSelectedNewViaMap;
                NewHero = gfxcontainer.UpdateHeroSelectionGFXContainer(DeltaTime, Offset, player, taldeVanmanager, buttonmatrix.currentstate == CurrentHeroScreenSelected.TopRow,out HeroSelectedNewViaMap);
                if(HeroSelectedNewViaMap)
                {
                    ViewingMapScreen = true;
                    mapscreenmanager.maplayout.RefreshIslandStats(player);
                }
            }



            // The slide-off target is 1500, so the exit completes once the screen passes 1024;
            // DeviceExitComplete then repeats each frame.
            if (Exiting && lerper.Value > 1024f)
            {
                MobileDeviceFrame.DeviceExitComplete();

            }


            //Newhero will only not be none if it is a friend and non friend clicked on
            if(NewHero != Post_Data.Hero_Or_FriendName.None && NewHero != player.herocontainer.GetSelectedHero())
            {
                Game1.screenfade.BeginFade(true);
                Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                player.herocontainer.SetSelectedFriendHero(NewHero);
            }



            if (lerper.Value == 0f && Exiting == false)
            {
                bool ExitButtonHit;
               
                device.UpdateDevice(Offset, player, DeltaTime, out ExitButtonHit);
                // A visit to another island, requested by the map screen, also counts as an exit request.
                if (MobileDeviceFrame.CheckExitButton(player) || ExitButtonHit || ForceExitToVisitNewIsland)
                {
                    Exiting = true;

                    // On an island change the new island's hero is selected and the fade replaces
                    // the slide-off. Exiting stays true, so the exit check does not run again.
                    if (islandOnEntering != GameFlags.GetIslandName())
                    {
                        Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                        player.herocontainer.SetCurentlySelectedHero(WorldRenderer.Island.IslandData.GetIslandNameToHero(GameFlags.GetIslandName()));
                        Game1.screenfade.BeginFade(true);
                    }
                    else
                    {
                        LerpOff();
                    }
                }
            }
        }

        void LerpOff()
        {
            lerper.SetLerp(false, 0f, 500f*3f, 3f, true);
        }


        public void DrawHeroSelectionManager()
        {

            if(ViewingMapScreen)
            {
                mapscreenmanager.DrawMapScreenManager(Offset);

                if(HBuyPopUpIsActive)
                {
                    hbuyer.DrawHBuyPopUp(Offset);
                }

            }
            else
            {
                gfxcontainer.DrawHeroSelectionGFXContainer(Offset);
            }



          

            // Drawn last so the device frame sits over the map or hero view.
            device.DrawDevice(Offset);
           
        }

        void SetPositionsOnRotate()
        {
            // Only the hero graphics are repositioned; the map screen and pop-up are not touched
            // here.
            gfxcontainer.SetPositionsOnRotate();
        }







    }
}
