/*
 * Top-level owner of the map screen: it builds the background and the map layout, lays them out
 * again on the frame the device rotation flips, and passes update and draw down to the layout with
 * the caller's offset and flags. Before the layout is built, it can grant a linked-account unlock,
 * so the layout sees that unlock when it reads hero state.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Buttons;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Post_Data;
using Spring.Comms;
using DesertIslandFishing.MapScreen.Map;

namespace DesertIslandFishing.MapScreen
{
    class MapScreenManager
    {

        public MapLayout maplayout;

        BGroundPix bgroundpix;

        public MapScreenManager(Player player)
        {

            // Checked only when the Coral hero is unlocked and Eric's is not; a ready social pair
            // then triggers the linked-account unlock.
            if (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.CoralPerson, player) && (player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.Eric, player)==false))
            {

                bool Ready;
                player.socialmanager.getThisSocialPair(SocialType.Twitter, out Ready);

                if (Ready)
                {
                    player.herocontainer.LinkedAccountUnlock(true,player);
                }
            }

            maplayout = new MapLayout(player);

            bgroundpix = new BGroundPix();
            bgroundpix.SetAllColours(0.1f, 0.1f, 0.4f);

            // Positions are set once here, because the pieces need them before their first update.
            SetPositionsOnRotate();

        }

        public void UpdateMapScreenManager(Player player, float DeltaTime, ref bool GoToMessageView,Vector2 Offset,ref bool TryToBuyHero, out bool ForceToNewIsland, out bool ForceExitToVisitNewIsland)
        {
            
            
            // Layout is redone before the layout updates, so hit tests use positions for the new
            // orientation.
            if(Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            maplayout.UpdateMapLayout(player, DeltaTime, ref GoToMessageView, Offset ,ref TryToBuyHero, out ForceToNewIsland, out ForceExitToVisitNewIsland);
            

        }
        public void DrawMapScreenManager(Vector2 Offset)
        {
            bgroundpix.DrawBGroundPix(Offset);
            maplayout.DrawMapLayout(Offset);


        }
        public void SetPositionsOnRotate()
        {
            bgroundpix.SetPositiinsOnRotate();
            maplayout.SetPositionsOnRotate();

        }

    }
}
