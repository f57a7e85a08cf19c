/*
 * Represents one island on the map: its artwork and its location marker, both drawn at a fixed
 * reference position chosen per island. The constructor works out whether the island's hero is
 * unlocked and has the player's collection set the island's current percentage before the marker
 * is built. Update and draw add ThisMapLocation to the incoming offset. SetPositionsOnRotate sets
 * that location and then lays out both children.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.MapScreen.Map.Pieces;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.MapScreen.Map
{
    class MapPiece : GameObject
    {

        bool IsUnlocked;
        public bool IsSelected;


        Vector2 ThisMapLocation;

        /// <summary>
        /// Public so the layout and the breakout panel can match pieces to islands.
        /// </summary>
        public IslandName islandname;


        IslandLocationIcon miniislandflag;

        IslandPiece islandpiece;

        public MapPiece(IslandName _islandname, Player player)
        {

            islandname = _islandname;

            // Unlock here comes from the island's hero, which is separate from the stored IsLocked
            // status that the marker and the panel read.
            IsUnlocked = player.herocontainer.IsThisHeroUnlocked(IslandData.GetIslandNameToHero(_islandname), player);
            player.collection.SetCurrentPercentage(_islandname, player, IsUnlocked);

            miniislandflag = new IslandLocationIcon(_islandname, player);

            islandpiece = new IslandPiece(_islandname, IsUnlocked);

        }

        public void SelectedThisIsland(bool Selected)
        {

            miniislandflag.SelectThisIcon(Selected);

        }

        /// <summary>
        /// Only the marker is hit-tested; GoToMessageView is not changed here.
        /// </summary>
        public bool UpdateMapPiece(Player player,float DeltaTime, Vector2 Offset,ref bool GoToMessageView)
        {

            return miniislandflag.UpdateIslandLocationIcon(player,DeltaTime,Offset + ThisMapLocation);


        }

        public void DrawMapPiece(Vector2 Offset)
        {

          

            islandpiece.DrawIslandPiece(Offset + ThisMapLocation);

            miniislandflag.DrawIslandLocationIcon(Offset + ThisMapLocation);


        }
        public void SetPositionsOnRotate()
        {

            

            // Positions are in reference-screen units; Swamp, Treasure and Eric's islands shift
            // between landscape and portrait, while the others keep one position.
            switch (islandname)
            {

                case IslandName.BasicStartingIsland:
                    ThisMapLocation = new Vector2(510, 320);
                    break;

                case IslandName.CoralIsland:
                    ThisMapLocation = new Vector2(500, 450);
                    break;


                case IslandName.AntarticaIsland:
                    ThisMapLocation = new Vector2(310, 160);
                    break;
                 

                case IslandName.KiribatiIsland:
                    ThisMapLocation = new Vector2(340, 260);
                    break;



                case IslandName.SwampIsland:

                    if (Orientation.IsLandscape)
                    {
                        ThisMapLocation = new Vector2(100, 300);
                    }
                    else
                    {
                        ThisMapLocation = new Vector2(120, 300);
                    }
                    break;

               
                case IslandName.VikingIsland:

                    ThisMapLocation = new Vector2(900, 160);
                    
                    break;

               


                case IslandName.TreasureIsland:

                    if (Orientation.IsLandscape)
                    {
                        ThisMapLocation = new Vector2(180, 490);
                    }
                    else
                    {
                        ThisMapLocation = new Vector2(210, 430);
                    }
                        break;


                case IslandName.EricsIsland:

                    if (Orientation.IsLandscape)
                    {

                        ThisMapLocation = new Vector2(820, 260);
                    }
                    else
                    {
                        ThisMapLocation = new Vector2(820, 240);
                    }
                    break;


                // No position is assigned, so for a new piece ThisMapLocation stays at zero.
                case IslandName.WinnersIsland:
                    break;


            }



            islandpiece.SetPositionsOnRotate();

            miniislandflag.SetPositionsOnRotate();


        }

    }
}
